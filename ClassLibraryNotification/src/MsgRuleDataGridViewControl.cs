/*
 * Lists message rules in a grid with Edit and Delete button columns and a status label that shows
 * the selected rule's ID. Each row carries its rule object in the Tag of its Active cell and its
 * action object in the Tag of its When Triggered cell. Derived classes fill the rows and override
 * UpdateRuleEditor, EditRow and RemoveRow, and the base routes button clicks to the last two.
 * Setting UserInfoSet calls UpdateRuleEditor and then rebuilds each action cell's text from its
 * tag. Derived code reports changes through TriggerDataChangedEvent and
 * TriggerOnUserInfoChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ClassLibraryBase ;
using ClassLibraryGenericDataBase ;
using ClassLibraryCloudProcessors ;
namespace ClassLibraryNotification
{
    [ToolboxItem(true)]
    public class MsgRuleDataGridViewControl : UserControlBase
    {
		private UserInfoDataList _UserInfoSet ;
        private System.ComponentModel.IContainer components;
        private Panel PanelStatus;
        private Label LabelRuleID;
        protected DataGridView DataGridViewRules;
        protected DataGridViewTextBoxColumn ColRuleEnabled;
        protected DataGridViewTextBoxColumn ColDataType;
        protected DataGridViewTextBoxColumn ColDisplayField;
        protected DataGridViewTextBoxColumn ColAction;
        protected DataGridViewButtonColumn ColEdit;
        protected DataGridViewButtonColumn ColRemove;
        protected DataGridViewTextBoxColumn ColChannel;
        protected DataGridViewTextBoxColumn ColCondition;
        protected DataGridViewTextBoxColumn ColThreshold;

		public override void SyncControlColor()
		{
			base.SyncControlColor() ;
			NativeDllImport.SyncButton(this) ;
		}

        public MsgRuleDataGridViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public, so hosts can hide the Edit buttons; the Delete column has no such switch.
        /// </summary>
        public bool EditColumnVisible
        {
            get { return ColEdit.Visible ; }
            set { ColEdit.Visible = value ; }
        }

        /// <summary>
        /// Protected, so only derived grids can show the Data column, which starts hidden.
        /// </summary>
        protected bool DataTypeColumnVisible
        {
            get { return ColDataType.Visible ; }
            set { ColDataType.Visible = value ; }
        }

		private void DataGridViewRules_SelectionChanged(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one row is selected and only the first entry matters.
			DataGridViewSelectedRowCollection SelectedRows = DataGridViewRules.SelectedRows ;

            if (SelectedRows.Count > 0)
            {
                // Only the Active cell's tag identifies the rule, and the label prefix shows which
                // of the two rule types it holds. Any other tag, or an empty selection, clears the
                // label.
                object Tag = SelectedRows[0].Cells[ColRuleEnabled.Index].Tag ;
                if (Tag is StnMsgRuleDataControl)
                {
                    StnMsgRuleDataControl Rule = Tag as StnMsgRuleDataControl ;
                    LabelRuleID.Text = "StnRuleID:" + Rule.ID.ToString() ;
                }
                else if (Tag is ChnlMsgRuleDataControl)
                { 
                    ChnlMsgRuleDataControl Rule = Tag as ChnlMsgRuleDataControl ;
                    LabelRuleID.Text = "ChnlRuleID:" + Rule.ID.ToString() ;
                }
                else LabelRuleID.Text = string.Empty ;
            }
            else LabelRuleID.Text = string.Empty ;
        }

		/// <summary>
		/// Shades rows by rule: the colour switches between the grid's default back colour and
		/// ControlLight each time a row's Active tag differs from the row above. For example, tags
		/// A, A, B, C, C give default, default, ControlLight, default, default.
		/// </summary>
		protected void AdjustRowColor()
		{
			Color [] HiliteColors = new Color[] {DataGridViewRules.DefaultCellStyle.BackColor, SystemColors.ControlLight} ;
			object LastTag = null ;
			// Starts at the last index, so the first row's tag change wraps it to 0 and the first
			// group gets the default colour.
			int ColorIdx = HiliteColors.Length - 1 ;
			Color CurrentColor = HiliteColors[ColorIdx] ;
			for (int Idx = 0; Idx < DataGridViewRules.Rows.Count; Idx ++)
			{
				// Equals is called on each row's Active tag, so every row needs a non-null tag
				// there. On the first row LastTag is null, so a new group always starts.
				if (!DataGridViewRules[ColRuleEnabled.Index, Idx].Tag.Equals(LastTag))
				{
					ColorIdx ++ ;
					if (ColorIdx >= HiliteColors.Length)
						ColorIdx = 0 ;
					CurrentColor = HiliteColors[ColorIdx] ;
					LastTag = DataGridViewRules[ColRuleEnabled.Index, Idx].Tag ;
				}
				DataGridViewRules.Rows[Idx].DefaultCellStyle.BackColor = CurrentColor ;
			}
		}

		/// <summary>
		/// Removes all rows, then resets each column's alignment, sorting and freezing to a fixed
		/// state. Condition text and actions are left-aligned, and every other column is centred.
		/// </summary>
		public void ClearDataGrid()
		{
			DataGridViewRules.Rows.Clear() ;
            
			// Restore columns
			ColRuleEnabled.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			// NotSortable keeps rows in the order they were added, which AdjustRowColor needs to
			// group a rule's consecutive rows.
			ColRuleEnabled.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColRuleEnabled.Frozen = false ;
        
			ColDataType.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			ColDataType.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColDataType.Frozen = false ;

			ColDisplayField.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft ;
			ColDisplayField.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColDisplayField.Frozen = false ;
        
			ColAction.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft ;
			ColAction.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColAction.Frozen = false ;
        
			ColEdit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			ColEdit.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColEdit.Frozen = false ;

			ColRemove.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			ColRemove.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColRemove.Frozen = false ;

			ColChannel.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			ColChannel.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColChannel.Frozen = false ;

			ColCondition.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			ColCondition.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColCondition.Frozen = false ;

			ColThreshold.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter ;
			ColThreshold.SortMode = DataGridViewColumnSortMode.NotSortable ;
			ColThreshold.Frozen = false ;
		}

		public UserInfoDataList UserInfoSet
		{
			get { return _UserInfoSet ; }
			set 
			{
				_UserInfoSet = value ;
				// UpdateRuleEditor runs before the text refresh, so a derived override already
				// sees the new user list.
				UpdateRuleEditor() ;
                // Update the view table
                for (int Idx = 0; Idx < DataGridViewRules.Rows.Count; Idx++)
                {
                    // Each action's text is rebuilt from its ToString after the user list changes.
                    // Rows without a MsgActionDataControl tag keep their old text.
                    if (DataGridViewRules[ColAction.Index, Idx].Tag is MsgActionDataControl)
                    {
                        MsgActionDataControl MsgAction = DataGridViewRules[ColAction.Index, Idx].Tag as MsgActionDataControl;
                        DataGridViewRules[ColAction.Index, Idx].Value = MsgAction.ToString();
                    }
                }
			}
		}

        /// <summary>
        /// Hook for derived classes, called on every UserInfoSet assignment; empty here.
        /// </summary>
        virtual protected void UpdateRuleEditor()
        {
        }

        public event System.EventHandler OnUserInfoChanged ;

        public event System.EventHandler OnDataChanged ;

        protected void TriggerOnUserInfoChangedEvent()
        {
            // The event is raised only when someone subscribes, and the sender is always this
            // control.
            if (OnUserInfoChanged != null)
            { 
                OnUserInfoChanged(this, new EventArgs()) ;
            }
        }

        protected void TriggerDataChangedEvent()
        {
            if (OnDataChanged != null)
                OnDataChanged(this, new EventArgs()) ;
        }

		private void DataGridViewRules_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on a header give a negative index and are ignored.
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return ;

            if (e.ColumnIndex == ColEdit.Index)
            {
                EditRow(e.RowIndex) ;
            }
            else if (e.ColumnIndex == ColRemove.Index)
            {
                RemoveRow(e.RowIndex) ;
            }
        }

        /// <summary>
        /// Called by the cell-click handler with the row whose Delete button was clicked; the base
        /// does nothing.
        /// </summary>
        virtual protected void RemoveRow(int RowIndex)
        {
        }

        /// <summary>
        /// Called by the cell-click handler with the row whose Edit button was clicked; the base
        /// does nothing.
        /// </summary>
        virtual protected void EditRow(int RowIndex)
        { 
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewRules = new DataGridView();
            ColRuleEnabled = new DataGridViewTextBoxColumn();
            ColDataType = new DataGridViewTextBoxColumn();
            ColDisplayField = new DataGridViewTextBoxColumn();
            ColAction = new DataGridViewTextBoxColumn();
            ColEdit = new DataGridViewButtonColumn();
            ColRemove = new DataGridViewButtonColumn();
            ColChannel = new DataGridViewTextBoxColumn();
            ColCondition = new DataGridViewTextBoxColumn();
            ColThreshold = new DataGridViewTextBoxColumn();
            PanelStatus = new Panel();
            LabelRuleID = new Label();
            ((System.ComponentModel.ISupportInitialize)(DataGridViewRules)).BeginInit();
            PanelStatus.SuspendLayout();
            SuspendLayout();
            // 
            // DataGridViewRules
            // 
            DataGridViewRules.AllowUserToAddRows = false;
            DataGridViewRules.AllowUserToDeleteRows = false;
            DataGridViewRules.AllowUserToResizeRows = false;
            DataGridViewRules.BorderStyle = BorderStyle.None;
            DataGridViewRules.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewRules.Columns.AddRange(new DataGridViewColumn[] { ColRuleEnabled, ColDataType, ColDisplayField, ColAction, ColEdit, ColRemove, ColChannel, ColCondition, ColThreshold });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            DataGridViewRules.DefaultCellStyle = dataGridViewCellStyle1;
            DataGridViewRules.Dock = DockStyle.Fill;
            DataGridViewRules.Location = new Point(0, 0);
            DataGridViewRules.MultiSelect = false;
            DataGridViewRules.Name = "DataGridViewRules";
            DataGridViewRules.RowHeadersVisible = false;
            DataGridViewRules.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridViewRules.Size = new Size(834, 231);
            DataGridViewRules.TabIndex = 1;
            DataGridViewRules.CellClick += DataGridViewRules_CellClick;
            DataGridViewRules.SelectionChanged += DataGridViewRules_SelectionChanged;
            // 
            // ColRuleEnabled
            // 
            ColRuleEnabled.HeaderText = "Active";
            ColRuleEnabled.Name = "ColRuleEnabled";
            ColRuleEnabled.ReadOnly = true;
            ColRuleEnabled.Resizable = DataGridViewTriState.True;
            ColRuleEnabled.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColRuleEnabled.Width = 60;
            // 
            // ColDataType
            // 
            ColDataType.HeaderText = "Data";
            ColDataType.Name = "ColDataType";
            ColDataType.Visible = false;
            ColDataType.Width = 60;
            // 
            // ColDisplayField
            // 
            ColDisplayField.HeaderText = "Condition";
            ColDisplayField.Name = "ColDisplayField";
            ColDisplayField.Width = 200;
            // 
            // ColAction
            // 
            ColAction.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColAction.FillWeight = 50F;
            ColAction.HeaderText = "When Triggered";
            ColAction.Name = "ColAction";
            ColAction.ReadOnly = true;
            ColAction.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColEdit
            // 
            ColEdit.HeaderText = "Edit";
            ColEdit.Name = "ColEdit";
            ColEdit.Text = "";
            ColEdit.ToolTipText = "Edit This Rule";
            ColEdit.Width = 40;
            // 
            // ColRemove
            // 
            ColRemove.HeaderText = "Del";
            ColRemove.Name = "ColRemove";
            ColRemove.Resizable = DataGridViewTriState.True;
            ColRemove.Text = "";
            ColRemove.ToolTipText = "Delete This Rule";
            ColRemove.Width = 40;
            // 
            // ColChannel
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            ColChannel.DefaultCellStyle = dataGridViewCellStyle2;
            ColChannel.HeaderText = "Channel";
            ColChannel.Name = "ColChannel";
            ColChannel.ReadOnly = true;
            ColChannel.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColChannel.Visible = false;
            // 
            // ColCondition
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColCondition.DefaultCellStyle = dataGridViewCellStyle3;
            ColCondition.HeaderText = "Condition";
            ColCondition.Name = "ColCondition";
            ColCondition.ReadOnly = true;
            ColCondition.Resizable = DataGridViewTriState.True;
            ColCondition.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColCondition.Visible = false;
            ColCondition.Width = 140;
            // 
            // ColThreshold
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColThreshold.DefaultCellStyle = dataGridViewCellStyle4;
            ColThreshold.HeaderText = "Threshold";
            ColThreshold.Name = "ColThreshold";
            ColThreshold.ReadOnly = true;
            ColThreshold.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColThreshold.Visible = false;
            ColThreshold.Width = 80;
            // 
            // PanelStatus
            // 
            PanelStatus.Controls.Add(LabelRuleID);
            PanelStatus.Dock = DockStyle.Bottom;
            PanelStatus.Location = new Point(0, 231);
            PanelStatus.Name = "PanelStatus";
            PanelStatus.Padding = new Padding(2, 2, 0, 0);
            PanelStatus.Size = new Size(834, 22);
            PanelStatus.TabIndex = 2;
            // 
            // LabelRuleID
            // 
            LabelRuleID.AutoSize = true;
            LabelRuleID.BorderStyle = BorderStyle.Fixed3D;
            LabelRuleID.Dock = DockStyle.Left;
            LabelRuleID.Location = new Point(2, 2);
            LabelRuleID.Name = "LabelRuleID";
            LabelRuleID.Size = new Size(32, 16);
            LabelRuleID.TabIndex = 0;
            LabelRuleID.Text = "Rule";
            // 
            // MsgRuleDataGridViewControl
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(DataGridViewRules);
            Controls.Add(PanelStatus);
            Name = "MsgRuleDataGridViewControl";
            Size = new Size(834, 253);
            ((System.ComponentModel.ISupportInitialize)(DataGridViewRules)).EndInit();
            PanelStatus.ResumeLayout(false);
            PanelStatus.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
