/*
 * Runs a firmware upgrade on a device over either a serial port (m_sp) or a TCP connection
 * (m_net), and sends play or stop commands to a list of network addresses. The image-based methods
 * take a raw image and ask CUpData_Protocol for erase packets, one region at a time, and then for
 * write packets, one 256-byte page at a time. They send each batch and pause after each erase,
 * checking the BackgroundWorker for cancellation and reporting progress to it. The list-based
 * overloads instead send an already built sequence: a first packet, data packets, an end packet
 * and a final packet, with fixed waits between them. Both transports are fields shared by every
 * method, and each method opens its transport and closes it in finally, so overlapping calls on
 * one instance would use and close the same port or connection. In the upgrade methods, any
 * exception is swallowed by an empty catch and the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SP.Protocol;
using System.ComponentModel;
using System.Threading;

using SP.InternetPort;

namespace SP.SerialPort
{
    public class CSPUpDataProtocol
    {
        /// <summary>
        /// Serial transport used by Send, Send1 and the list-based Send. Those methods check IsFree
        /// before OpenPort and call ClosePort in their finally block.
        /// </summary>
        CSPSendBasic m_sp = null;

        /// <summary>
        /// TCP transport used by the network upgrade methods and the network version check. Each
        /// upgrade opens it with OpenDevice and closes it on every exit path.
        /// </summary>
        TCPReciver m_net = null;

        /// <summary>
        /// Both transports are created up front whichever one a caller will use, so later methods
        /// never find a null field.
        /// </summary>
        public CSPUpDataProtocol()
        {
            m_sp = new CSPSendBasic();
            m_net = new TCPReciver();
        }
    
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns></returns>
        #region 发送
        //clear rom
        public bool Send(byte[] data, CUpData_Protocol.UpdateObject obj, BackgroundWorker worker)
        {
            // Serial upgrade that erases regions from index 0 and writes each page of the image
            // twice. It returns true only after the whole write pass finishes. It returns false on
            // null data, a busy or unopenable port, a failed send, cancellation, or any exception.
            bool bsend = false;
            if (data == null)
                return bsend;
            CUpData_Protocol up = new CUpData_Protocol();
            up.updateobject = obj;
            IList<byte[]> data1 = null;
            IList<byte[]> packdatalist = new List<byte[]>();
            int ntimes = 3;
            // The total counts one unit per erase region plus two per page, because the write loop
            // runs over the pages twice. Each progress step adds 100 to ntotal, and ntotal/total
            // uses integer division, so the result is a rough percent. For example, 2 regions and
            // a 1024-byte image give total = 2 + 4*2 = 10, and the first report is 100/10 = 10.
            int total = up.GetEraseRegion(data) + data.Length/256*2;
            int ntotal=0;
            try
            {
                #region 发送数据
                {
                    // A port that is not free makes the method return false before anything is
                    // opened. The finally block still calls ClosePort on this path.
                    if (!m_sp.IsFree)
                    {
                        return bsend;
                    }
                    if (!m_sp.OpenPort())
                    {
                        return bsend;
                    }
                    // Each read and write on the port may take up to 5000 ms before SendPort
                    // fails.
                    m_sp.SetReadTimeout(5000);
                    m_sp.SetWriteTimeout(5000);
                    int nregion = up.GetEraseRegion(data);

                    #region 擦除
                    worker.ReportProgress(0, "Began to erase, please wait...");

                    // The bound is inclusive, so region indices 0 through nregion are visited.
                    // Because of the ntimes reset below, index 0 is visited twice.
                    for (int i = 0; i <= nregion; )
                    {
                    
                        // A null result skips the send for this index, but the progress report and
                        // the wait below still run.
                        data1 = up.GetEraseData(i);

                        //发送数据
                        if (data1 != null)
                        {
                            // ntotal is incremented inside the argument, so every report of this
                            // form also advances the running count.
                            worker.ReportProgress(((ntotal += 100) / total), "Are erased for " + (i+1) + "region.");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                // Every packet except the last goes in one SendPort batch. A data1
                                // with no elements would make data1[data1.Count-1] below throw,
                                // and the catch would then return false.
                                for (int j = 0; j < data1.Count - 1; j++)
                                {
                                    packdatalist.Add(data1[j]);
                                }
                                // ResultTrueFlag is state on the shared m_sp object. The batch of
                                // leading packets is sent with 0xAB and the closing packet with
                                // 0xDC, so the flag is set again before each call.
                                m_sp.ResultTrueFlag = 0xAB;
                                if (!m_sp.SendPort(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    return bsend;
                                }
                                packdatalist.Clear();
                                // The last packet of the region goes alone in its own SendPort
                                // call.
                                packdatalist.Add(data1[data1.Count-1]);
                                m_sp.ResultTrueFlag = 0xDC;
                                if (!m_sp.SendPort(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    return bsend;
                                }

                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                // CanelSend runs before returning, and the finally block then
                                // closes the port.
                                m_sp.CanelSend();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }

                        // The thread blocks for 6000 ms after each region, whether or not anything
                        // was sent for it.
                        worker.ReportProgress(ntotal / total, "Erase success, waiting for 5 seconds...");
                        //延时6秒等待主板结语命令
                        Thread.Sleep(6000);

                        // ntimes starts at 3 and is never incremented, so this branch fires only
                        // on the first pass. Trace: i=0 is sent, then i is reset to 0 and ntimes
                        // to 0; i=0 is sent again, then i becomes 1, 2 and so on.
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    // Restoring 3 makes the write loop below repeat its first index once, the same
                    // way the erase loop did.
                    ntimes = 3;

                    #endregion 擦除

                    #region 写数据

                    // Integer division drops a partial page, so a 1000-byte image counts as 3
                    // pages. An image under 256 bytes gives 0 pages and the write loop does not
                    // run.
                    int npageCount = data.Length / 256;
                 
                    worker.ReportProgress((ntotal += 100) / total, "To start writing, please wait...");
                    // i runs up to twice the page count, and i % npageCount maps it back onto the
                    // pages. With 3 pages and the first-pass reset, pages go 0, 0, 1, 2, 0, 1, 2,
                    // so page 0 is written three times and the others twice.
                    for (int i = 0; i < npageCount * 2; )
                    {
                        data1 = up.GetWriteData(data, i%npageCount);

                        if (data1 != null)
                        {
                            worker.ReportProgress((ntotal += 100) / total, "Writing on page" + (i + 1) + ".");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count - 1; j++)
                                {
                                    packdatalist.Add(data1[j]);
                                }
                                m_sp.ResultTrueFlag = 0xAB;
                                if (!m_sp.SendPort(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Write failed!");
                                    return bsend;
                                }
                                packdatalist.Clear();
                                packdatalist.Add(data1[data1.Count - 1]);
                                m_sp.ResultTrueFlag = 0xDC;
                                if (!m_sp.SendPort(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Write failed!");
                                    return bsend;
                                }
                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_sp.CanelSend();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }

                        }
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    // The final report is a hard-coded 100, whatever ntotal/total reached.
                    worker.ReportProgress(100, "Upgrade was successful!");
                    bsend = true;

                    #endregion 写数据
                }
                #endregion 发送数据
                 
            }
            catch (Exception )
            {
            }
            finally
            {
                // ClosePort runs on every exit from the try, including the early returns and
                // swallowed exceptions.
                m_sp.ClosePort();
            }
            return bsend;
        }

        public bool Send1(byte[] data, CUpData_Protocol.UpdateObject obj, BackgroundWorker worker)
        {
            // Serial upgrade with the same erase-then-write shape as Send. It differs in four
            // ways: erase indices are shifted by a per-device offset, pages are fetched with
            // GetWriteData1, each page is written only once, and the wait after each erase is 5000
            // ms.
            bool bsend = false;
            if (data == null)
                return bsend;
            CUpData_Protocol up = new CUpData_Protocol();
            up.updateobject = obj;
            IList<byte[]> data1 = null;
            IList<byte[]> packdatalist = new List<byte[]>();
            int ntimes = 3;
            // The total counts one unit per page here, not two, because the write loop makes a
            // single pass.
            int total = up.GetEraseRegion(data) + data.Length / 256;

            int ntotal = 0;
            try
            {
                #region 发送数据
                {
                    if (!m_sp.IsFree)
                    {
                        return bsend;
                    }
                    if (!m_sp.OpenPort())
                    {
                        return bsend;
                    }
                    m_sp.SetReadTimeout(5000);
                    m_sp.SetWriteTimeout(5000);
                    int nregion = up.GetEraseRegion(data);

                    #region 擦除
                    worker.ReportProgress(0, "Began to erase, please wait...");

                    for (int i = 0; i <= nregion; )
                    {
                        // GigabitControler erase indices start at 12 and every other object starts
                        // at 6. So with nregion = 2, a GigabitControler erases indices 12, 12, 13
                        // and 14, counting the repeated first pass.
                        if (obj == CUpData_Protocol.UpdateObject.GigabitControler)
                        {
                            data1 = up.GetEraseData(i + 12);
                        }
                        else
                        {
                            data1 = up.GetEraseData(i + 6);
                        }
                        //发送数据
                        if (data1 != null)
                        {
                            
                            worker.ReportProgress(((ntotal += 100) / total), "Are erased for " + (i + 1) + "region.");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count - 1; j++)
                                {
                                    packdatalist.Add(data1[j]);
                                }
                                m_sp.ResultTrueFlag = 0xAB;
                                if (!m_sp.SendPort(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    return bsend;
                                }
                                packdatalist.Clear();
                                packdatalist.Add(data1[data1.Count - 1]);
                                m_sp.ResultTrueFlag = 0xDC;
                                if (!m_sp.SendPort(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");  
                                    return bsend;
                                }
                             
                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total,"Is cancelled...");
                                m_sp.CanelSend();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }
                        // The wait after each region is 5000 ms here, against 6000 ms in Send.
                        worker.ReportProgress(ntotal / total, "Erase success, waiting for 5 seconds...");
                        //延时5秒等待主板结语命令
                        Thread.Sleep(5000);
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    ntimes = 3;

                    #endregion 擦除

                    #region 写数据

                    int npageCount = data.Length / 256;
                  
                    worker.ReportProgress((ntotal += 100) / total, "To start writing, please wait...");
                    // There is a single pass over the pages. The ntimes reset still sends page 0
                    // twice before moving on.
                    for (int i = 0; i < npageCount; )
                    {
                        // The update object is passed along, so page packets can differ by device
                        // type.
                        data1 = up.GetWriteData1(data, i, obj);

                        if (data1 != null)
                        {   
                            worker.ReportProgress((ntotal += 100) / total, "Writing on page" + (i + 1) + ".");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count - 1; j++)
                                {
                                    packdatalist.Add(data1[j]);
                                }
                                m_sp.ResultTrueFlag = 0xAB;
                                if (!m_sp.SendPort(packdatalist))
                                { 
                                    worker.ReportProgress((ntotal += 100) / total,"Write failed!"); 
                                    return bsend;
                                }
                                packdatalist.Clear();
                                packdatalist.Add(data1[data1.Count-1]);
                                m_sp.ResultTrueFlag = 0xDC;
                                if (!m_sp.SendPort(packdatalist))
                                { 
                                    worker.ReportProgress((ntotal += 100) / total,"Write failed!"); 
                                    return bsend;
                                }
                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_sp.CanelSend();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    worker.ReportProgress(100, "Upgrade was successful!");
                    bsend = true;

                    #endregion 写数据
                }
                #endregion 发送数据

            }
            catch (Exception )
            {
            }
            finally
            {
                m_sp.ClosePort();
            }
            return bsend;
        }


        public bool Send1_Net(byte[] data, CUpData_Protocol.UpdateObject obj, BackgroundWorker worker)
        {
            // Network version of Send1 with the same offset erase indices and GetWriteData1 pages.
            // It joins all packets of a region or page into one byte array and sends it in a
            // single SendData call, with no ResultTrueFlag involved.
            bool bsend = false;
            if (data == null)
                return bsend;
            CUpData_Protocol up = new CUpData_Protocol();
            up.updateobject = obj;
            IList<byte[]> data1 = null;
            List<byte> packdatalist = new List<byte>();
            int ntimes = 3;
            // The total uses one unit per region and one per page, as in Send1.
            int total = up.GetEraseRegion(data) + data.Length / 256;

            int ntotal = 0;
            try
            {
                // Sends and receives on the TCP connection may each take up to 5000 ms.
                m_net.setReceiveTimeout(5000);
                m_net.setSendTimeout(5000);
                #region 发送数据
                {   
                    int nregion = up.GetEraseRegion(data);

                    #region 擦除
                    worker.ReportProgress(0, "Began to erase, please wait...");
                    // The device is opened only after the first progress report. A failed open
                    // returns false, and the finally block still calls Close.
                    if (!m_net.OpenDevice())
                    {
                        worker.ReportProgress(0, "open device error! ");
                        return false;
                    }
                    for (int i = 0; i <= nregion; )
                    {
                        if (obj == CUpData_Protocol.UpdateObject.GigabitControler)
                        {
                            data1 = up.GetEraseData(i + 12);
                        }
                        else
                        {
                            data1 = up.GetEraseData(i + 6);
                        }
                        //发送数据
                        if (data1 != null)
                        {

                            worker.ReportProgress(((ntotal += 100) / total), "Are erased for " + (i + 1) + "region.");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                // Unlike the serial methods, this loop takes every packet
                                // including the last one, and AddRange appends each packet's bytes
                                // end to end.
                                for (int j = 0; j < data1.Count ; j++)
                                {
                                    packdatalist.AddRange(data1[j] );
                                }
                                //发送一包合并数据
                                if (!m_net.SendData(packdatalist.ToArray()))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    // Close runs here and again in the finally block on this
                                    // return path.
                                    m_net.Close();
                                    return bsend;
                                }
                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_net.Close();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }
                        worker.ReportProgress(ntotal / total, "Erase success, waiting for 5 seconds...");
                        //延时5秒等待主板结语命令
                        Thread.Sleep(5000);
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    ntimes = 3;

                    #endregion 擦除

                    #region 写数据

                    int npageCount = data.Length / 256;

                    worker.ReportProgress((ntotal += 100) / total, "To start writing, please wait...");
                    // One pass over whole pages, with page 0 sent twice because of the ntimes
                    // reset.
                    for (int i = 0; i < npageCount; )
                    {
                        data1 = up.GetWriteData1(data, i, obj);

                        if (data1 != null)
                        {
                            worker.ReportProgress((ntotal += 100) / total, "Writing on page" + (i + 1) + ".");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count; j++)
                                {
                                    packdatalist.AddRange(data1[j]);
                                }
                                //发送一包合并数据
                                if (!m_net.SendData(packdatalist.ToArray()))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Write failed!");
                                    m_net.Close();
                                    return bsend;
                                }
                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_net.Close();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    worker.ReportProgress(100, "Upgrade was successful!");

                    bsend = true;

                    #endregion 写数据
                }
                #endregion 发送数据

            }
            catch (Exception)
            {
            }
            finally
            {
                m_net.Close();
            }
            return bsend;
        }


        public bool SendNet_part(byte[] data, CUpData_Protocol.UpdateObject obj, BackgroundWorker worker)
        {
            // Network upgrade that sends packets the way the serial methods do: leading packets as
            // one batch and the last packet on its own, with ResultTrueFlag set on m_net. Erase
            // indices start at 0 with no device offset, and pages come from GetWriteData.
            bool bsend = false;
            if (data == null)
                return bsend;
            CUpData_Protocol up = new CUpData_Protocol();
            up.updateobject = obj;
            IList<byte[]> data1 = null;
            IList<byte[]> packdatalist = new List<byte[]>();
            int ntimes = 3;
            int total = up.GetEraseRegion(data) + data.Length / 256;

            int ntotal = 0;
            try
            {
                // This method uses 3000 ms send and receive timeouts, shorter than the 5000 ms
                // used by Send1_Net.
                m_net.setSendTimeout(3000);
                m_net.setReceiveTimeout(3000);
                #region 发送数据
                {
                    int nregion = up.GetEraseRegion(data);

                    #region 擦除
                    worker.ReportProgress(0, "Began to erase, please wait...");

                    // The device is opened here, before SendData is reached.
                    if (!m_net.OpenDevice())
                    {
                        worker.ReportProgress(0, "open device error! ");
                        return false;
                    }
                    for (int i = 0; i <= nregion; )
                    {

                        // Erase index i is passed unshifted, as in Send, so the update object does
                        // not change which regions are requested.
                        data1 = up.GetEraseData(i);

                        //发送数据
                        if (data1 != null)
                        {
                            worker.ReportProgress(((ntotal += 100) / total), "Are erased for " + (i + 1) + "region.");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count - 1; j++)
                                {
                                    packdatalist.Add(data1[j]);
                                }
                                // The flag is state on the shared m_net object. It is 0xAB for the
                                // batch and 0xDC for the closing packet, and it is reset before
                                // each SendData call.
                                m_net.ResultTrueFlag = 0xAB;
                                if (!m_net.SendData(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    m_net.Close();
                                    return bsend;
                                }
                                packdatalist.Clear();
                                packdatalist.Add(data1[data1.Count - 1]);
                                m_net.ResultTrueFlag = 0xDC;
                                if (!m_net.SendData(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    m_net.Close();
                                    return bsend;
                                }

                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_net.Close();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }

                        worker.ReportProgress(ntotal / total, "Erase success, waiting for 5 seconds...");
                        //延时5秒等待主板结语命令
                        Thread.Sleep(5000);

                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    ntimes = 3;

                    #endregion 擦除

                    #region 写数据

                    int npageCount = data.Length / 256;

                    worker.ReportProgress((ntotal += 100) / total, "To start writing, please wait...");
                    for (int i = 0; i < npageCount; )
                    {
                        // GetWriteData is called without the update object and in a single pass,
                        // unlike Send, which writes every page twice.
                        data1 = up.GetWriteData(data, i);

                        if (data1 != null)
                        {
                            worker.ReportProgress((ntotal += 100) / total, "Writing on page" + (i + 1) + ".");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count - 1; j++)
                                {
                                    packdatalist.Add(data1[j]);
                                }
                                m_net.ResultTrueFlag = 0xAB;
                                if (!m_net.SendData(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Write failed!");
                                    m_net.Close();
                                    return bsend;
                                }
                                packdatalist.Clear();
                                packdatalist.Add(data1[data1.Count - 1]);
                                m_net.ResultTrueFlag = 0xDC;
                                if (!m_net.SendData(packdatalist))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Write failed!");
                                    m_net.Close();
                                    return bsend;
                                }
                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_net.Close();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    worker.ReportProgress(100, "Upgrade was successful!");
                    bsend = true;

                    #endregion 写数据
                }
                #endregion 发送数据

            }
            catch (Exception )
            {
            }
            finally
            {
                m_net.Close();
            }
            return bsend;
        }

        
        public bool StopMdeaPlay()
        {
            // Builds one ASCII-encoded JSON command for window 1 and one for window 2, both with
            // type 3, and sends the pair to every address from NetDataLocal.ReadIPs.
            List<byte[]> data = new List<byte[]>();
            string _sjson = "{\"cmd_code\":87,\"opr_code\":4,\"content\":{\"win_id\":1,\"type\":3}}";
            data.Add(Encoding.ASCII.GetBytes(_sjson));
            _sjson = "{\"cmd_code\":87,\"opr_code\":4,\"content\":{\"win_id\":2,\"type\":3}}";
            data.Add(Encoding.ASCII.GetBytes(_sjson));
            bool bWrite = true;
            // With an empty address list the loop never runs and the method returns true.
            List<string> list = NetDataLocal.ReadIPs();
            for (int i = 0; i < list.Count; i++)
            {
                // Each address gets its own connection, which
                // is closed after the two commands.
                CTCPOperate tcp = new CTCPOperate();
                // Port 5762 is fixed. The result of OpenDevice is not checked before the sends.
                tcp.OpenDevice(list[i], 5762);
                bWrite = tcp.SendPalyControl(data[0]);
                // The && short-circuits, so the window 2 command is sent only if the window 1
                // command succeeded.
                bWrite = bWrite && tcp.SendPalyControl(data[1]);
                tcp.Close();
            }
            // bWrite is overwritten for each address, so the result reflects only the last address
            // in the list.
            return bWrite;
        }

        public bool PlayMdea()
        {
            // Same fan-out as StopMdeaPlay, with the same command code, operation code and port,
            // but the content type is 0 instead of 3.
            List<byte[]> data = new List<byte[]>();
            string _sjson = "{\"cmd_code\":87,\"opr_code\":4,\"content\":{\"win_id\":1,\"type\":0}}";
            data.Add(Encoding.ASCII.GetBytes(_sjson));
            _sjson = "{\"cmd_code\":87,\"opr_code\":4,\"content\":{\"win_id\":2,\"type\":0}}";
            data.Add(Encoding.ASCII.GetBytes(_sjson));
            // As in StopMdeaPlay, the returned value reflects only the last address, or true when
            // there are no addresses.
            bool bWrite = true;
            List<string> list = NetDataLocal.ReadIPs();
            for (int i = 0; i < list.Count; i++)
            {
                CTCPOperate tcp = new CTCPOperate();
                tcp.OpenDevice(list[i], 5762);
                bWrite = tcp.SendPalyControl(data[0]);
                bWrite = bWrite && tcp.SendPalyControl(data[1]);
                tcp.Close();
            }
            return bWrite;
        }

        public bool SendNet(byte[] data, CUpData_Protocol.UpdateObject obj, BackgroundWorker worker)
        {
            // Network upgrade with unshifted erase indices and GetWriteData pages. Like Send1_Net,
            // it joins every packet of a step into one byte array per SendData call, but it uses
            // 3000 ms timeouts.
            bool bsend = false;
            if (data == null)
                return bsend;
            CUpData_Protocol up = new CUpData_Protocol();
            up.updateobject = obj;
            IList<byte[]> data1 = null;
            List<byte> packdatalist = new List<byte>();
            int ntimes = 3;
            int total = up.GetEraseRegion(data) + data.Length / 256;

            int ntotal = 0;
            try
            {
                m_net.setSendTimeout(3000);
                m_net.setReceiveTimeout(3000);
                #region 发送数据
                {
                    int nregion = up.GetEraseRegion(data);

                    #region 擦除
                    worker.ReportProgress(0, "Began to erase, please wait...");
                    if (!m_net.OpenDevice())
                    {
                        worker.ReportProgress(0, "open device error! ");
                        return false;
                    }
                    for (int i = 0; i <= nregion; )
                    {

                        // No device offset is applied here, unlike the i + 6 or i + 12 indices in
                        // Send1_Net.
                        data1 = up.GetEraseData(i);

                        //发送数据
                        if (data1 != null)
                        {
                            worker.ReportProgress(((ntotal += 100) / total), "Are erased for " + (i + 1) + "region.");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                // The last packet is included in the joined array, so no closing
                                // packet is sent separately.
                                for (int j = 0; j < data1.Count; j++)
                                {
                                    packdatalist.AddRange(data1[j]);
                                }
                                if (!m_net.SendData(packdatalist.ToArray()))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Blanking failed!");
                                    m_net.Close();
                                    return bsend;
                                }


                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_net.Close();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }
                        }

                        worker.ReportProgress(ntotal / total, "Erase success, waiting for 5 seconds...");
                        //延时5秒等待主板结语命令
                        Thread.Sleep(5000);

                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    ntimes = 3;

                    #endregion 擦除

                    #region 写数据

                    int npageCount = data.Length / 256;

                    worker.ReportProgress((ntotal += 100) / total, "To start writing, please wait...");
                    for (int i = 0; i < npageCount; )
                    {
                        // One pass over whole pages, with page 0 sent twice because of the ntimes
                        // reset.
                        data1 = up.GetWriteData(data, i);

                        if (data1 != null)
                        {
                            worker.ReportProgress((ntotal += 100) / total, "Writing on page" + (i + 1) + ".");
                            if (worker.CancellationPending == false)
                            {
                                packdatalist.Clear();
                                for (int j = 0; j < data1.Count; j++)
                                {
                                    packdatalist.AddRange(data1[j]);
                                }
                                if (!m_net.SendData(packdatalist.ToArray()))
                                {
                                    worker.ReportProgress((ntotal += 100) / total, "Write failed!");
                                    m_net.Close();
                                    return bsend;
                                }

                            }
                            else
                            {
                                worker.ReportProgress((ntotal += 100) / total, "Is cancelled...");
                                m_net.Close();
                                worker.ReportProgress(ntotal / total, "Upgrade has been cancelled!");
                                return bsend;
                            }

                        }
                        if (ntimes == 3)
                        {
                            i = 0;
                            ntimes = 0;
                        }
                        else
                            i++;
                    }

                    worker.ReportProgress(100, "Upgrade was successful!");
                    bsend = true;

                    #endregion 写数据
                }
                #endregion 发送数据

            }
            catch (Exception )
            {
            }
            finally
            {
                m_net.Close();
            }
            return bsend;
        }


       

    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="data">数据</param>
    /// <returns></returns>
    #region 发送(IMP特殊升级)

    public bool SendNet(List<byte[]> data, int nType, BackgroundWorker worker,byte versionH, byte versionL)
    {
        // Network upgrade from a prepared list. It expects data[0] as the first packet, data[1] to
        // data[Count-3] as file data, data[Count-2] as the end packet and data[Count-1] as the
        // final packet. A list with fewer than two entries makes an index throw, and the catch
        // turns that into false.
        bool bsend = false;
        if (data == null)
            return bsend;

        try
        {
            m_net.setSendTimeout(3000);
            m_net.setReceiveTimeout(3000);

            if (!m_net.OpenDevice())
            {
                worker.ReportProgress(0, "open device error! ");
                return false;
            }
            worker.ReportProgress(0, "Began to upgrade, please wait...");

            // H and L receive the version bytes read from the device, and they are shown as two
            // hex digits each, for example H:01--L:0A.
            bool bRight = false;
            byte H = 0, L = 0;
            string cursor="";
            // The version read before the upgrade is only reported. Its result in bRight is
            // cleared later and never decides anything.
            if (nType == 0)
            {
                H = 0; L = 0;
                bRight=CheckScnVersion_net(versionH, versionL,ref H,ref L);
                cursor=String.Format("H:{0:X2}--L:{1:X2}",H,L);
                worker.ReportProgress(1,"Read Version package success.Version:"+ cursor );
            }
            worker.ReportProgress(1, "Writing IMP page.");
            // When cancellation is pending, the first packet is skipped without returning and the
            // method carries on to the data packets.
            if (worker.CancellationPending == false)
                if (!m_net.SendData(data[0]))
                {
                    worker.ReportProgress(1, "Write IMP failed!");
                    m_net.Close();
                    return bsend;
                }

            // Type 0 waits 2 seconds on the open connection. Other types close the connection,
            // wait 20 seconds and reopen it, without checking whether the reopen succeeded.
            if (nType == 0)
                Thread.Sleep(2000);
            else
            {
                m_net.Close();
                Thread.Sleep(20000);
                m_net.OpenDevice();
            }

            // The loop stops before Count - 2, leaving the last two entries for the end and final
            // packets. A list of exactly two entries sends no data packets.
            for (int i = 1; i < data.Count - 2; i++)
            {
                // The progress value here is the packet index, not a percent.
                worker.ReportProgress(i, "Writing upgrade file data page.");
                if (worker.CancellationPending == false)
                {
                    if (!m_net.SendData(data[i]))
                    {
                        worker.ReportProgress(i, "Write file data failed!");
                        m_net.Close();
                        return bsend;
                    }
                }
                else
                {
                    worker.ReportProgress(i, "Is cancelled...");
                    m_net.Close();
                    worker.ReportProgress(i, "Upgrade has been cancelled!");
                    return bsend;
                }
            }
            // The end packet is sent unless cancellation is pending. In that case it is skipped
            // without returning.
            worker.ReportProgress(data.Count - 2, "Writing End page.");
            if (worker.CancellationPending == false)
                if (!m_net.SendData(data[data.Count - 2]))
                {
                    worker.ReportProgress(data.Count - 2, "Write end package failed!");
                    m_net.Close();
                    return bsend;
                }
            // bRight is cleared so that only the version read after the upgrade can allow the
            // final packet.
            bRight = false;

            // For type 0 the connection is closed and reopened after a 6-second wait before the
            // device version is read again.
            if (nType == 0)
            {
                m_net.Close();
                Thread.Sleep(6000);
                m_net.OpenDevice();
                H = 0; L = 0;
                bRight = CheckScnVersion_net(versionH, versionL, ref H, ref L);
                cursor = String.Format("H:{0:X2}--L:{1:X2}", H, L);
                worker.ReportProgress(1, "Read Version package success.Version:" + cursor);
            }
            // For type 0 the final packet goes only when the device reports exactly versionH and
            // versionL. For other types it is never sent and success is reported straight away.
            if (nType == 0)
            {
                if (bRight)
                {
                    // A cancellation at this point skips the final packet, yet bsend is still set
                    // to true.
                    if (worker.CancellationPending == false)
                    {
                        worker.ReportProgress(data.Count - 1, "Writing JMP page.");
                        if (!m_net.SendData(data[data.Count - 1]))
                        {
                            worker.ReportProgress(data.Count - 1, "Write JMP page failed!");
                            m_net.Close();
                            return bsend;
                        }
                    }

                    bsend = true;
                }
                else
                {
                    // A version mismatch, or a failed read, ends the type 0 path with false and a
                    // failure message at progress 100.
                    worker.ReportProgress(100, "Upgrade was failed!");
                    bsend = false;
                }
            }
            else
            {
                worker.ReportProgress(100, "Upgrade was successful!");
                bsend = true;
            }
        }
        catch (Exception )
        {
        }
        finally
        {
            m_net.Close();
        }
        return bsend;
    }
    #endregion
    
    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="data">数据</param>
    /// <returns></returns>
    #region 发送(IMP特殊升级)

    public bool Send(List<byte[]> data, int nType,BackgroundWorker worker, byte versionH, byte versionL)
    {
        // Serial upgrade from the same prepared list layout as the network overload. Every packet
        // goes through SendPortNew, and the final packet is sent without any version check.
        bool bsend = false;
        if (data == null)
            return bsend;
        try
        {
            #region 发送数据
            {
                if (!m_sp.IsFree)
                {
                    return bsend;
                }
                if (!m_sp.OpenPort())
                {
                    return bsend;
                }
                m_sp.SetReadTimeout(5000);
                m_sp.SetWriteTimeout(5000);
                // SetSleepTime is set to 50 only on this path. The image-based serial methods
                // leave it as it was.
                m_sp.SetSleepTime=50;
                #region 发送IMP页
                worker.ReportProgress(0, "Began to erase, please wait...");
                worker.ReportProgress(1, "Writing IMP page.");
                if (worker.CancellationPending == false)
                    if (!m_sp.SendPortNew(data[0]))
                    {
                        worker.ReportProgress(1, "Write IMP page failed!");
                        m_net.Close();
                        return bsend;
                    }
                #endregion
                // The pause after the first packet depends on nType: 2 seconds for type 0 and 20
                // seconds otherwise. Unlike the network overload, the port stays open during the
                // pause.
                if (nType==0)
                    Thread.Sleep(2000);
                else
                    Thread.Sleep(20000);
                // Data packets run from index 1 up to, but not including, Count - 2. A
                // cancellation calls CanelSend, and the finally block closes the port.
                for (int i = 1; i < data.Count - 2; i++)
                {
                   worker.ReportProgress(i, "write file data ...");
                    if (worker.CancellationPending == false )
                    {
                        if (!m_sp.SendPortNew(data[i] ))
                        {
                            worker.ReportProgress(i, "write file data failed!");
                            return bsend;
                        }
                    }
                    else
                    {
                        worker.ReportProgress(i, "Is cancelled...");
                        m_sp.CanelSend();
                        worker.ReportProgress(i, "Upgrade has been cancelled!");
                        return bsend;
                    }
                }
                if (worker.CancellationPending == false)
                {
                    // The end packet is reported with data.Count as its progress value, which is
                    // one higher than the value used by its failure message.
                    worker.ReportProgress(data.Count , "Write end page.");
                    if (!m_sp.SendPortNew(data[data.Count - 2]))
                    {
                        worker.ReportProgress(data.Count - 1, "Write end page failed!");
                        return bsend;
                    }
                }
                // The final packet is sent whenever no cancellation is pending, with no version
                // read-back on this serial path.
                if (worker.CancellationPending == false)
                {
                    worker.ReportProgress(data.Count , "Write JMP page.");
                    if (!m_sp.SendPortNew(data[data.Count - 1]))
                    {
                        worker.ReportProgress(data.Count , "Write Jmp failed!");
                        return bsend;
                    }
                }
                worker.ReportProgress(100, "Upgrade was successful!");
                bsend = true;
            }
            #endregion 发送数据

        }
        catch (Exception )
        {
        }
        finally
        {
            // The port is closed on every exit from the try, whether the upgrade succeeded, failed
            // or threw.
            m_sp.ClosePort();
        }
        return bsend;
    }

    #endregion
    /// <summary>
    /// Serial version check. It reads 256 bytes from address 0x10000000 and returns true only when
    /// bytes 128 and 129 equal VersionH and VersionL. A failed read returns false.
    /// </summary>
    private bool CheckScmVersion_serial(byte VersionH, byte VersionL)
    {
        // The buffer holds 1024 bytes, but only the first 256 are filled, and only indices 128 and
        // 129 are compared.
        byte[] result = new byte[1024];
        if (!m_sp.ReadMainMem(0x10000000, result, 256))
            return false;

        if (VersionH == result[128] && VersionL == result[129])
            return true;
        else
            return false;
    }

    /// <summary>
    /// Network version check. It reads 256 bytes from address 0x10000000 and copies bytes 128 and
    /// 129 into H and L for display. It returns true on a match, and false on a failed read, a mismatch or any
    /// exception.
    /// </summary>
    private bool CheckScnVersion_net(byte VersionH, byte VersionL, ref byte H, ref byte L)
    {
        try{
        
        byte[] result = new byte[1024];
        int i=0;
        // The loop bound of 1 allows a single read attempt. A successful read breaks out with i
        // still 0.
        for (i=0;i<1;i++)
        { 
            if (m_net.ReadMainMem(0x10000000, result, 256))
            {
              
                break; 
            }

        }
        // i reaches 1 only when the single read failed. In that case H and L keep the values the
        // caller passed in.
        if (i==1)
            return false;
         // The bytes are copied out before the comparison, so the caller sees the device version
         // even when it does not match.
         H = result[128];L=result[129];
        if (VersionH == result[128] && VersionL == result[129])
            return true;
        else
            return false;
        }
catch
{
    return false;
}
    }
    #endregion
    }
}
