/*
 * Lets the user put the cells of a grid in order by clicking them in turn; the grid holds
 * m_nDataGroup cells in one column or one row. Each accepted click writes the next index into the
 * cell, adds the cell's column and row to m_listCellGroup and raises m_hDrawGroup. A 500 ms timer
 * then clears the selection so the same cell can be picked again. Back undoes the last pick and
 * Reset rebuilds the grid. RefreshInterface must run before any click, because it creates the list
 * and sets the index to 1.
 */
using BelreDor.DAL.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace BelreDor.VCS
{
	public class ucVcsAptitudeGroup : UserControl
	{
		private CVcsAdvancedData m_cScanAdvancedData;
		/// <summary>
		/// Stays false while the grid is being rebuilt or changed by code, so selection events
		/// fired meanwhile record nothing.
		/// </summary>
		private bool m_bInitEnd;
		/// <summary>
		/// Next index to hand out, starting at 1; it also equals the number of picks plus one.
		/// </summary>
		private int m_nIndex;
		/// <summary>
		/// True only while the timer clears the selection, so that clearing is not taken as a
		/// click.
		/// </summary>
		private bool m_bStart;
		private ComponentResourceManager _resources;
		private IContainer components;
		private Button btnReset;
		private Button btnBack;
		private DataGridView dataGridView1;
		private Label label1;
		private Timer timer1;
		/// <summary>
		/// Picks in click order, each as (column, row).
		/// </summary>
		public List<Point> m_listCellGroup { get; set; }
		public event EventHandler m_hDrawGroup;
		public event EventHandler m_hBackDrawGroup;
		public event EventHandler m_hResetDrawGroup;
		public ucVcsAptitudeGroup(CVcsAdvancedData data)
		{
			this.InitializeComponent();
			this._resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
			this.m_cScanAdvancedData = data;
		}
		private void ucVcsAptitudeGroup_Load(object sender, EventArgs e)
		{
			this.dataGridView1.ForeColor = Color.Black;
		}
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (!this.m_bInitEnd)
			{
				return;
			}
			// Mono reports a click twice, first with the old cell unselected (or both selected) and
			// then with the new one alone; only that one is a click.
			if (this.dataGridView1.SelectedCells.Count != 1)
			{
				return;
			}
			// Picks stop once every index is used: with m_nDataGroup = 4, after four picks
			// m_nIndex is 5 and further clicks are ignored.
			if (this.m_nIndex > this.m_cScanAdvancedData.m_nDataGroup)
			{
				return;
			}
			DataGridViewCell currentCell = this.dataGridView1.CurrentCell;
			// The finally block stops the pending timer on each click that gets this far, so an
			// earlier click's clear cannot land on this one.
			try
			{
				if (this.m_bStart)
				{
					return;
				}
			}
			finally
			{
				this.timer1.Stop();
				this.m_bStart = false;
			}
			this.SetSingleAddress();
			// Raised without a null check, so a handler must be attached.
			this.m_hDrawGroup(null, null);
		}
		private void InitGroupGrid()
		{
			this.m_bInitEnd = false;
			this.dataGridView1.Rows.Clear();
			this.dataGridView1.Columns.Clear();
			// Copied from the grid's style: under Mono a new style lacks the grid's font and colours.
			this.dataGridView1.DefaultCellStyle = new DataGridViewCellStyle(this.dataGridView1.DefaultCellStyle)
			{
				Alignment = DataGridViewContentAlignment.MiddleCenter,
				WrapMode = DataGridViewTriState.True
			};
			int nRowCount;
			int nColCount;
			// Direction 0 gives a column of m_nDataGroup rows; any other value gives a single row.
			if (this.m_cScanAdvancedData.m_nDataDirection == 0)
			{
				nRowCount = this.m_cScanAdvancedData.m_nDataGroup;
				nColCount = 1;
			}
			else
			{
				nRowCount = 1;
				nColCount = this.m_cScanAdvancedData.m_nDataGroup;
			}
			for (int i = 1; i <= nColCount; i++)
			{
				this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
				{
					HeaderText = i.ToString(),
					SortMode = DataGridViewColumnSortMode.NotSortable,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
					Width = 35,
					MinimumWidth = 35
				});
			}
			// With no columns the method returns with m_bInitEnd still false, so clicks stay
			// ignored.
			if (this.dataGridView1.ColumnCount <= 0)
			{
				return;
			}
			string[] values = new string[nColCount];
			for (int j = 0; j < nRowCount; j++)
			{
				this.dataGridView1.Rows.Add(values);
				this.dataGridView1.Rows[j].Resizable = DataGridViewTriState.False;
				this.dataGridView1.Rows[j].HeaderCell.Value = (j + 1).ToString();
				this.dataGridView1.Rows[j].MinimumHeight = 35;
			}
			this.dataGridView1.ClearSelection();
			this.m_bInitEnd = true;
		}
		public void RefreshInterface()
		{
			this.InitGroupGrid();
			this.m_listCellGroup = new List<Point>();
			this.m_nIndex = 1;
			this.m_bStart = false;
			this.m_hResetDrawGroup(null, null);
		}
		public void SetSize(Size size)
		{
			this.Size = size;
		}
		private void SetSingleAddress()
		{
			DataGridViewCell currentCell = this.dataGridView1.CurrentCell;
			if (currentCell.Value == null)
			{
				// An empty cell gets the bare index; a cell picked again gets ",n" appended, so
				// picks 1 and 3 on one cell show "1,3".
				currentCell.Value = this.m_nIndex;
				this.m_listCellGroup.Add(new Point(currentCell.ColumnIndex, currentCell.RowIndex));
				this.m_nIndex++;
				this.timer1.Start();
				return;
			}
			if (currentCell.Value != null)
			{
				currentCell.Value = currentCell.Value + "," + this.m_nIndex;
				this.m_listCellGroup.Add(new Point(currentCell.ColumnIndex, currentCell.RowIndex));
				this.m_nIndex++;
				this.timer1.Start();
			}
		}
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				this.m_bStart = true;
				this.dataGridView1.ClearSelection();
			}
			finally
			{
				this.m_bStart = false;
				this.timer1.Stop();
			}
		}
		private void btnReset_Click(object sender, EventArgs e)
		{
			this.RefreshInterface();
			// RefreshInterface has already raised this event with null arguments; it is raised
			// here a second time with the click's sender.
			this.m_hResetDrawGroup(sender, e);
		}
		private void btnBack_Click(object sender, EventArgs e)
		{
			if (this.m_nIndex == 1)
			{
				return;
			}
			// Clearing the selection below fires SelectionChanged; this flag keeps that from
			// counting as a pick.
			this.m_bInitEnd = false;
			Point point = this.m_listCellGroup[this.m_listCellGroup.Count - 1];
			int x = point.X;
			int y = this.m_listCellGroup[this.m_listCellGroup.Count - 1].Y;
			this.dataGridView1.ClearSelection();
			this.m_listCellGroup.RemoveAt(this.m_listCellGroup.Count - 1);
			this.m_nIndex--;
			this.m_bInitEnd = true;
			string text = Convert.ToString(this.dataGridView1[x, y].Value);
			int comma = text.LastIndexOf(',');
			// Removes only the last index, so "1,3" becomes "1" and "2" becomes empty, and the
			// next pick on that cell starts fresh.
			this.dataGridView1[x, y].Value = comma < 0 ? null : text.Substring(0, comma);
			this.m_hBackDrawGroup(sender, e);
		}
		public bool Cannext()
		{
			// Passes once at least one cell has been picked; otherwise it shows a localized error
			// box and returns false.
			if (this.m_listCellGroup != null && this.m_listCellGroup.Count != 0)
			{
				return true;
			}
			MessageBox.Show(this._resources.GetString("String210"), this._resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return false;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The grid is read-only with single-cell selection, which the single-cell check in
		/// SelectionChanged depends on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucVcsAptitudeGroup));
			this.btnReset = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnReset.Name = "btnReset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			componentResourceManager.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnBack.Name = "btnBack";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			componentResourceManager.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
			base.Controls.Add(this.btnReset);
			base.Controls.Add(this.btnBack);
			base.Controls.Add(this.dataGridView1);
			base.Controls.Add(this.label1);
			this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			base.Name = "ucVcsAptitudeGroup";
			base.Load += new System.EventHandler(this.ucVcsAptitudeGroup_Load);
			((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
