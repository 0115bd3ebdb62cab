/*
 * Collects event-filter criteria in a modal form: a date range, last name, company, card number,
 * and two pick lists, one for entrances and one for messages. The caller passes available and
 * pre-selected lists through setters before showing the form. The Load handler turns those lists
 * into list view items whose Tag holds the APE_Entrance or APE_Message. Arrow buttons move entries
 * between each pair of list views by wrapping the same Tag in a new item. The OK handler validates
 * the fields and sets DialogResult.OK only when all checks pass. The caller then reads the
 * getters, which take their values from the controls at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Test_APE_API
{
	/// <summary>
	/// The form has no minimize box, maximize box, icon or size grip. It stays on top, opens
	/// centered on its parent and stays out of the taskbar, as set at the end of
	/// InitializeComponent.
	/// </summary>
	public class EventFilterDialog : Form
	{
        private Button btn_Clear;
        private Button btn_Ok;
        private GroupBox gb_Date;
        private MaskedTextBox mtb_FromDate;
        private Label lbl_FromDate;
        private MaskedTextBox mtb_ToDate;
        private Label lbl_To;
        private GroupBox grp_Person;
        private Label lbl_CardNo;
        private Label lbl_EventCount;
        private TextBox txt_LastName;
        private Label lbl_LastName;
        private GroupBox grp_Entrance;
        private ListView lst_AvailableEnt;
        private ListView lst_SelectedEnt;
        private Label lbl_AvailableEntrance;
        private Label lbl_SelectedEntrance;
        private Button btn_RevokeAllEntrance;
        private Button btn_RevokeEntracne;
        private Button btn_SelectAllEntrance;
        private Button btn_SelectEntrance;
        private IContainer components = null;
        private GroupBox grp_Messages;
        private ListView lst_AvailableMessages;
        private ListView lst_SelectedMessages;
        private Label lbl_AvailableMessages;
        private Label lbl_SelectedMessage;
        private Button btn_RevokeAllMessages;
        private Button btn_RevokeMessage;
        private Button btn_AssignAllMessages;
        private Button btn_AssignMessage; 
        private TextBox txt_Company;
        private Label lbl_Company;
        private ColumnHeader col_AvlEntracne;
        private ColumnHeader col_SelEntrance;
        private ColumnHeader col_AvailableMessage;
        private ColumnHeader col_SelMessage;
        private TextBox txt_CardNo;

        /// <summary>
        /// Pool of entrances supplied by the caller. It is read only in the Load handler and never
        /// changed by the dialog.
        /// </summary>
        List<APE_Entrance> m_AvailableEntrancelist;
        /// <summary>
        /// The caller's list instance, not a copy. Load reads it to fill the selected view and to
        /// hide matching available entries. The SelectedEntrancesList getter later clears and
        /// refills it.
        /// </summary>
        List<APE_Entrance> m_SelectedEntrancelist;

        /// <summary>
        /// Holds the last string built by SelectedEntrances. It is reset on each read, so it
        /// carries no state between reads.
        /// </summary>
        string m_SelectedEntracnes;

        /// <summary>
        /// Pool of messages supplied by the caller, read only in Load.
        /// </summary>
        List<APE_Message> m_Messagelist;
        /// <summary>
        /// Plays the same role for messages as m_SelectedEntrancelist does for entrances.
        /// </summary>
        List<APE_Message> m_SelectedMessagelist;

        /// <summary>
        /// Backing string for SelectedMessages, rebuilt from scratch on each read.
        /// </summary>
        string m_SelectedMessages;
        #region Dispose
        /// <summary>
        /// Releases designer components only on an explicit dispose, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Builds and lays out every control, and hooks up the Click handlers and the Load event.
		/// In each group the selected list view is on the left, the available one is on the right,
		/// and the four arrow buttons sit between them. The button images come from the form's
		/// resources through the ComponentResourceManager. Both date boxes use the mask
		/// "0000/00/00", which the constructor, Clear, and the FromDate and ToDate getters all
		/// assume.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventFilterDialog));
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.gb_Date = new System.Windows.Forms.GroupBox();
            this.mtb_ToDate = new System.Windows.Forms.MaskedTextBox();
            this.lbl_To = new System.Windows.Forms.Label();
            this.mtb_FromDate = new System.Windows.Forms.MaskedTextBox();
            this.lbl_FromDate = new System.Windows.Forms.Label();
            this.grp_Person = new System.Windows.Forms.GroupBox();
            this.txt_CardNo = new System.Windows.Forms.TextBox();
            this.txt_Company = new System.Windows.Forms.TextBox();
            this.lbl_Company = new System.Windows.Forms.Label();
            this.lbl_CardNo = new System.Windows.Forms.Label();
            this.lbl_EventCount = new System.Windows.Forms.Label();
            this.txt_LastName = new System.Windows.Forms.TextBox();
            this.lbl_LastName = new System.Windows.Forms.Label();
            this.grp_Entrance = new System.Windows.Forms.GroupBox();
            this.lst_AvailableEnt = new System.Windows.Forms.ListView();
            this.col_AvlEntracne = new System.Windows.Forms.ColumnHeader();
            this.lst_SelectedEnt = new System.Windows.Forms.ListView();
            this.col_SelEntrance = new System.Windows.Forms.ColumnHeader();
            this.lbl_AvailableEntrance = new System.Windows.Forms.Label();
            this.lbl_SelectedEntrance = new System.Windows.Forms.Label();
            this.grp_Messages = new System.Windows.Forms.GroupBox();
            this.lst_AvailableMessages = new System.Windows.Forms.ListView();
            this.col_AvailableMessage = new System.Windows.Forms.ColumnHeader();
            this.lst_SelectedMessages = new System.Windows.Forms.ListView();
            this.col_SelMessage = new System.Windows.Forms.ColumnHeader();
            this.lbl_AvailableMessages = new System.Windows.Forms.Label();
            this.lbl_SelectedMessage = new System.Windows.Forms.Label();
            this.btn_RevokeAllMessages = new System.Windows.Forms.Button();
            this.btn_RevokeMessage = new System.Windows.Forms.Button();
            this.btn_AssignAllMessages = new System.Windows.Forms.Button();
            this.btn_AssignMessage = new System.Windows.Forms.Button();
            this.btn_RevokeAllEntrance = new System.Windows.Forms.Button();
            this.btn_RevokeEntracne = new System.Windows.Forms.Button();
            this.btn_SelectAllEntrance = new System.Windows.Forms.Button();
            this.btn_SelectEntrance = new System.Windows.Forms.Button();
            this.gb_Date.SuspendLayout();
            this.grp_Person.SuspendLayout();
            this.grp_Entrance.SuspendLayout();
            this.grp_Messages.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Clear
            // 
            this.btn_Clear.BackColor = System.Drawing.Color.White;
            this.btn_Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Clear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(59)))), ((int)(((byte)(106)))));
            this.btn_Clear.Location = new System.Drawing.Point(485, 73);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(93, 36);
            this.btn_Clear.TabIndex = 37;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = false;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackColor = System.Drawing.Color.White;
            this.btn_Ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Ok.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(59)))), ((int)(((byte)(106)))));
            this.btn_Ok.Location = new System.Drawing.Point(485, 24);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(93, 36);
            this.btn_Ok.TabIndex = 36;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // gb_Date
            // 
            this.gb_Date.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.gb_Date.Controls.Add(this.mtb_ToDate);
            this.gb_Date.Controls.Add(this.lbl_To);
            this.gb_Date.Controls.Add(this.mtb_FromDate);
            this.gb_Date.Controls.Add(this.lbl_FromDate);
            this.gb_Date.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Date.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(59)))), ((int)(((byte)(106)))));
            this.gb_Date.Location = new System.Drawing.Point(10, 4);
            this.gb_Date.Name = "gb_Date";
            this.gb_Date.Size = new System.Drawing.Size(152, 113);
            this.gb_Date.TabIndex = 51;
            this.gb_Date.TabStop = false;
            this.gb_Date.Text = "Date";
            // 
            // mtb_ToDate
            // 
            this.mtb_ToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.mtb_ToDate.Location = new System.Drawing.Point(68, 55);
            this.mtb_ToDate.Mask = "0000/00/00";
            this.mtb_ToDate.Name = "mtb_ToDate";
            this.mtb_ToDate.Size = new System.Drawing.Size(78, 23);
            this.mtb_ToDate.TabIndex = 99;
            // 
            // lbl_To
            // 
            this.lbl_To.AutoSize = true;
            this.lbl_To.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_To.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_To.Location = new System.Drawing.Point(32, 57);
            this.lbl_To.Name = "lbl_To";
            this.lbl_To.Size = new System.Drawing.Size(30, 18);
            this.lbl_To.TabIndex = 98;
            this.lbl_To.Text = "To:";
            // 
            // mtb_FromDate
            // 
            this.mtb_FromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.mtb_FromDate.Location = new System.Drawing.Point(68, 28);
            this.mtb_FromDate.Mask = "0000/00/00";
            this.mtb_FromDate.Name = "mtb_FromDate";
            this.mtb_FromDate.Size = new System.Drawing.Size(78, 23);
            this.mtb_FromDate.TabIndex = 97;
            // 
            // lbl_FromDate
            // 
            this.lbl_FromDate.AutoSize = true;
            this.lbl_FromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FromDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_FromDate.Location = new System.Drawing.Point(14, 29);
            this.lbl_FromDate.Name = "lbl_FromDate";
            this.lbl_FromDate.Size = new System.Drawing.Size(48, 18);
            this.lbl_FromDate.TabIndex = 96;
            this.lbl_FromDate.Text = "From:";
            // 
            // grp_Person
            // 
            this.grp_Person.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.grp_Person.Controls.Add(this.txt_CardNo);
            this.grp_Person.Controls.Add(this.txt_Company);
            this.grp_Person.Controls.Add(this.lbl_Company);
            this.grp_Person.Controls.Add(this.lbl_CardNo);
            this.grp_Person.Controls.Add(this.lbl_EventCount);
            this.grp_Person.Controls.Add(this.txt_LastName);
            this.grp_Person.Controls.Add(this.lbl_LastName);
            this.grp_Person.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_Person.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(59)))), ((int)(((byte)(106)))));
            this.grp_Person.Location = new System.Drawing.Point(172, 4);
            this.grp_Person.Name = "grp_Person";
            this.grp_Person.Size = new System.Drawing.Size(301, 113);
            this.grp_Person.TabIndex = 52;
            this.grp_Person.TabStop = false;
            this.grp_Person.Text = "Person Data";
            // 
            // txt_CardNo
            // 
            this.txt_CardNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txt_CardNo.Location = new System.Drawing.Point(94, 55);
            this.txt_CardNo.Name = "txt_CardNo";
            this.txt_CardNo.Size = new System.Drawing.Size(107, 23);
            this.txt_CardNo.TabIndex = 81;
            // 
            // txt_Company
            // 
            this.txt_Company.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txt_Company.Location = new System.Drawing.Point(94, 82);
            this.txt_Company.Name = "txt_Company";
            this.txt_Company.Size = new System.Drawing.Size(107, 23);
            this.txt_Company.TabIndex = 80;
            // 
            // lbl_Company
            // 
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Company.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Company.Location = new System.Drawing.Point(12, 84);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.Size = new System.Drawing.Size(76, 18);
            this.lbl_Company.TabIndex = 79;
            this.lbl_Company.Text = "Company:";
            // 
            // lbl_CardNo
            // 
            this.lbl_CardNo.AutoSize = true;
            this.lbl_CardNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CardNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_CardNo.Location = new System.Drawing.Point(20, 57);
            this.lbl_CardNo.Name = "lbl_CardNo";
            this.lbl_CardNo.Size = new System.Drawing.Size(68, 18);
            this.lbl_CardNo.TabIndex = 77;
            this.lbl_CardNo.Text = "Card No:";
            // 
            // lbl_EventCount
            // 
            this.lbl_EventCount.AutoSize = true;
            this.lbl_EventCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_EventCount.Location = new System.Drawing.Point(396, 428);
            this.lbl_EventCount.Name = "lbl_EventCount";
            this.lbl_EventCount.Size = new System.Drawing.Size(0, 20);
            this.lbl_EventCount.TabIndex = 0;
            // 
            // txt_LastName
            // 
            this.txt_LastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txt_LastName.Location = new System.Drawing.Point(94, 27);
            this.txt_LastName.Name = "txt_LastName";
            this.txt_LastName.Size = new System.Drawing.Size(187, 23);
            this.txt_LastName.TabIndex = 74;
            // 
            // lbl_LastName
            // 
            this.lbl_LastName.AutoSize = true;
            this.lbl_LastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_LastName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_LastName.Location = new System.Drawing.Point(4, 30);
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.Size = new System.Drawing.Size(84, 18);
            this.lbl_LastName.TabIndex = 73;
            this.lbl_LastName.Text = "Last Name:";
            this.lbl_LastName.Click += new System.EventHandler(this.lbl_LastName_Click);
            // 
            // grp_Entrance
            // 
            this.grp_Entrance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.grp_Entrance.Controls.Add(this.lst_AvailableEnt);
            this.grp_Entrance.Controls.Add(this.lst_SelectedEnt);
            this.grp_Entrance.Controls.Add(this.lbl_AvailableEntrance);
            this.grp_Entrance.Controls.Add(this.lbl_SelectedEntrance);
            this.grp_Entrance.Controls.Add(this.btn_RevokeAllEntrance);
            this.grp_Entrance.Controls.Add(this.btn_RevokeEntracne);
            this.grp_Entrance.Controls.Add(this.btn_SelectAllEntrance);
            this.grp_Entrance.Controls.Add(this.btn_SelectEntrance);
            this.grp_Entrance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_Entrance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(59)))), ((int)(((byte)(106)))));
            this.grp_Entrance.Location = new System.Drawing.Point(10, 121);
            this.grp_Entrance.Name = "grp_Entrance";
            this.grp_Entrance.Size = new System.Drawing.Size(581, 240);
            this.grp_Entrance.TabIndex = 53;
            this.grp_Entrance.TabStop = false;
            this.grp_Entrance.Text = "Entrances";
            // 
            // lst_AvailableEnt
            // 
            this.lst_AvailableEnt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_AvlEntracne});
            this.lst_AvailableEnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lst_AvailableEnt.FullRowSelect = true;
            this.lst_AvailableEnt.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lst_AvailableEnt.HideSelection = false;
            this.lst_AvailableEnt.Location = new System.Drawing.Point(331, 51);
            this.lst_AvailableEnt.Name = "lst_AvailableEnt";
            this.lst_AvailableEnt.Size = new System.Drawing.Size(246, 178);
            this.lst_AvailableEnt.TabIndex = 49;
            this.lst_AvailableEnt.UseCompatibleStateImageBehavior = false;
            this.lst_AvailableEnt.View = System.Windows.Forms.View.Details;
            // 
            // col_AvlEntracne
            // 
            this.col_AvlEntracne.Width = 212;
            // 
            // lst_SelectedEnt
            // 
            this.lst_SelectedEnt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_SelEntrance});
            this.lst_SelectedEnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lst_SelectedEnt.FullRowSelect = true;
            this.lst_SelectedEnt.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lst_SelectedEnt.HideSelection = false;
            this.lst_SelectedEnt.Location = new System.Drawing.Point(17, 51);
            this.lst_SelectedEnt.Name = "lst_SelectedEnt";
            this.lst_SelectedEnt.Size = new System.Drawing.Size(246, 178);
            this.lst_SelectedEnt.TabIndex = 48;
            this.lst_SelectedEnt.UseCompatibleStateImageBehavior = false;
            this.lst_SelectedEnt.View = System.Windows.Forms.View.Details;
            // 
            // col_SelEntrance
            // 
            this.col_SelEntrance.Width = 213;
            // 
            // lbl_AvailableEntrance
            // 
            this.lbl_AvailableEntrance.AutoSize = true;
            this.lbl_AvailableEntrance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AvailableEntrance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AvailableEntrance.Location = new System.Drawing.Point(328, 30);
            this.lbl_AvailableEntrance.Name = "lbl_AvailableEntrance";
            this.lbl_AvailableEntrance.Size = new System.Drawing.Size(136, 18);
            this.lbl_AvailableEntrance.TabIndex = 42;
            this.lbl_AvailableEntrance.Text = "Available Entrances";
            // 
            // lbl_SelectedEntrance
            // 
            this.lbl_SelectedEntrance.AutoSize = true;
            this.lbl_SelectedEntrance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectedEntrance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SelectedEntrance.Location = new System.Drawing.Point(13, 30);
            this.lbl_SelectedEntrance.Name = "lbl_SelectedEntrance";
            this.lbl_SelectedEntrance.Size = new System.Drawing.Size(136, 18);
            this.lbl_SelectedEntrance.TabIndex = 41;
            this.lbl_SelectedEntrance.Text = "Selected Entrances";
            // 
            // grp_Messages
            // 
            this.grp_Messages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.grp_Messages.Controls.Add(this.lst_AvailableMessages);
            this.grp_Messages.Controls.Add(this.lst_SelectedMessages);
            this.grp_Messages.Controls.Add(this.lbl_AvailableMessages);
            this.grp_Messages.Controls.Add(this.lbl_SelectedMessage);
            this.grp_Messages.Controls.Add(this.btn_RevokeAllMessages);
            this.grp_Messages.Controls.Add(this.btn_RevokeMessage);
            this.grp_Messages.Controls.Add(this.btn_AssignAllMessages);
            this.grp_Messages.Controls.Add(this.btn_AssignMessage);
            this.grp_Messages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_Messages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(59)))), ((int)(((byte)(106)))));
            this.grp_Messages.Location = new System.Drawing.Point(10, 366);
            this.grp_Messages.Name = "grp_Messages";
            this.grp_Messages.Size = new System.Drawing.Size(581, 240);
            this.grp_Messages.TabIndex = 54;
            this.grp_Messages.TabStop = false;
            this.grp_Messages.Text = "Messages";
            // 
            // lst_AvailableMessages
            // 
            this.lst_AvailableMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_AvailableMessage});
            this.lst_AvailableMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lst_AvailableMessages.FullRowSelect = true;
            this.lst_AvailableMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lst_AvailableMessages.HideSelection = false;
            this.lst_AvailableMessages.Location = new System.Drawing.Point(331, 51);
            this.lst_AvailableMessages.Name = "lst_AvailableMessages";
            this.lst_AvailableMessages.Size = new System.Drawing.Size(246, 178);
            this.lst_AvailableMessages.TabIndex = 49;
            this.lst_AvailableMessages.UseCompatibleStateImageBehavior = false;
            this.lst_AvailableMessages.View = System.Windows.Forms.View.Details;
            // 
            // col_AvailableMessage
            // 
            this.col_AvailableMessage.Width = 234;
            // 
            // lst_SelectedMessages
            // 
            this.lst_SelectedMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_SelMessage});
            this.lst_SelectedMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lst_SelectedMessages.FullRowSelect = true;
            this.lst_SelectedMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lst_SelectedMessages.HideSelection = false;
            this.lst_SelectedMessages.Location = new System.Drawing.Point(17, 51);
            this.lst_SelectedMessages.Name = "lst_SelectedMessages";
            this.lst_SelectedMessages.Size = new System.Drawing.Size(246, 178);
            this.lst_SelectedMessages.TabIndex = 48;
            this.lst_SelectedMessages.UseCompatibleStateImageBehavior = false;
            this.lst_SelectedMessages.View = System.Windows.Forms.View.Details;
            // 
            // col_SelMessage
            // 
            this.col_SelMessage.Width = 225;
            // 
            // lbl_AvailableMessages
            // 
            this.lbl_AvailableMessages.AutoSize = true;
            this.lbl_AvailableMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AvailableMessages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_AvailableMessages.Location = new System.Drawing.Point(328, 30);
            this.lbl_AvailableMessages.Name = "lbl_AvailableMessages";
            this.lbl_AvailableMessages.Size = new System.Drawing.Size(138, 18);
            this.lbl_AvailableMessages.TabIndex = 42;
            this.lbl_AvailableMessages.Text = "Available Messages";
            // 
            // lbl_SelectedMessage
            // 
            this.lbl_SelectedMessage.AutoSize = true;
            this.lbl_SelectedMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectedMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_SelectedMessage.Location = new System.Drawing.Point(14, 30);
            this.lbl_SelectedMessage.Name = "lbl_SelectedMessage";
            this.lbl_SelectedMessage.Size = new System.Drawing.Size(138, 18);
            this.lbl_SelectedMessage.TabIndex = 41;
            this.lbl_SelectedMessage.Text = "Selected Messages";
            // 
            // btn_RevokeAllMessages
            // 
            this.btn_RevokeAllMessages.BackColor = System.Drawing.Color.White;
            this.btn_RevokeAllMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_RevokeAllMessages.ForeColor = System.Drawing.Color.Black;
            this.btn_RevokeAllMessages.Image = ((System.Drawing.Image)(resources.GetObject("btn_RevokeAllMessages.Image")));
            this.btn_RevokeAllMessages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_RevokeAllMessages.Location = new System.Drawing.Point(268, 143);
            this.btn_RevokeAllMessages.Name = "btn_RevokeAllMessages";
            this.btn_RevokeAllMessages.Size = new System.Drawing.Size(57, 40);
            this.btn_RevokeAllMessages.TabIndex = 7;
            this.btn_RevokeAllMessages.UseVisualStyleBackColor = false;
            this.btn_RevokeAllMessages.Click += new System.EventHandler(this.btn_RevokeAllMessages_Click);
            // 
            // btn_RevokeMessage
            // 
            this.btn_RevokeMessage.BackColor = System.Drawing.Color.White;
            this.btn_RevokeMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_RevokeMessage.ForeColor = System.Drawing.Color.Black;
            this.btn_RevokeMessage.Image = ((System.Drawing.Image)(resources.GetObject("btn_RevokeMessage.Image")));
            this.btn_RevokeMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_RevokeMessage.Location = new System.Drawing.Point(268, 189);
            this.btn_RevokeMessage.Name = "btn_RevokeMessage";
            this.btn_RevokeMessage.Size = new System.Drawing.Size(57, 40);
            this.btn_RevokeMessage.TabIndex = 6;
            this.btn_RevokeMessage.UseVisualStyleBackColor = false;
            this.btn_RevokeMessage.Click += new System.EventHandler(this.btn_RevokeMessage_Click);
            // 
            // btn_AssignAllMessages
            // 
            this.btn_AssignAllMessages.BackColor = System.Drawing.Color.White;
            this.btn_AssignAllMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_AssignAllMessages.ForeColor = System.Drawing.Color.Black;
            this.btn_AssignAllMessages.Image = ((System.Drawing.Image)(resources.GetObject("btn_AssignAllMessages.Image")));
            this.btn_AssignAllMessages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_AssignAllMessages.Location = new System.Drawing.Point(268, 97);
            this.btn_AssignAllMessages.Name = "btn_AssignAllMessages";
            this.btn_AssignAllMessages.Size = new System.Drawing.Size(57, 40);
            this.btn_AssignAllMessages.TabIndex = 5;
            this.btn_AssignAllMessages.UseVisualStyleBackColor = false;
            this.btn_AssignAllMessages.Click += new System.EventHandler(this.btn_AssignAllMessages_Click);
            // 
            // btn_AssignMessage
            // 
            this.btn_AssignMessage.BackColor = System.Drawing.Color.White;
            this.btn_AssignMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_AssignMessage.ForeColor = System.Drawing.Color.Black;
            this.btn_AssignMessage.Image = ((System.Drawing.Image)(resources.GetObject("btn_AssignMessage.Image")));
            this.btn_AssignMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_AssignMessage.Location = new System.Drawing.Point(268, 51);
            this.btn_AssignMessage.Name = "btn_AssignMessage";
            this.btn_AssignMessage.Size = new System.Drawing.Size(57, 40);
            this.btn_AssignMessage.TabIndex = 4;
            this.btn_AssignMessage.UseVisualStyleBackColor = false;
            this.btn_AssignMessage.Click += new System.EventHandler(this.btn_AssignMessage_Click);
            // 
            // btn_RevokeAllEntrance
            // 
            this.btn_RevokeAllEntrance.BackColor = System.Drawing.Color.White;
            this.btn_RevokeAllEntrance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_RevokeAllEntrance.ForeColor = System.Drawing.Color.Black;
            this.btn_RevokeAllEntrance.Image = ((System.Drawing.Image)(resources.GetObject("btn_RevokeAllEntrance.Image")));
            this.btn_RevokeAllEntrance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_RevokeAllEntrance.Location = new System.Drawing.Point(268, 143);
            this.btn_RevokeAllEntrance.Name = "btn_RevokeAllEntrance";
            this.btn_RevokeAllEntrance.Size = new System.Drawing.Size(57, 40);
            this.btn_RevokeAllEntrance.TabIndex = 7;
            this.btn_RevokeAllEntrance.UseVisualStyleBackColor = false;
            this.btn_RevokeAllEntrance.Click += new System.EventHandler(this.btn_RevokeAllEntrance_Click);
            // 
            // btn_RevokeEntracne
            // 
            this.btn_RevokeEntracne.BackColor = System.Drawing.Color.White;
            this.btn_RevokeEntracne.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_RevokeEntracne.ForeColor = System.Drawing.Color.Black;
            this.btn_RevokeEntracne.Image = ((System.Drawing.Image)(resources.GetObject("btn_RevokeEntracne.Image")));
            this.btn_RevokeEntracne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_RevokeEntracne.Location = new System.Drawing.Point(268, 189);
            this.btn_RevokeEntracne.Name = "btn_RevokeEntracne";
            this.btn_RevokeEntracne.Size = new System.Drawing.Size(57, 40);
            this.btn_RevokeEntracne.TabIndex = 6;
            this.btn_RevokeEntracne.UseVisualStyleBackColor = false;
            this.btn_RevokeEntracne.Click += new System.EventHandler(this.btn_RevokeEntracne_Click);
            // 
            // btn_SelectAllEntrance
            // 
            this.btn_SelectAllEntrance.BackColor = System.Drawing.Color.White;
            this.btn_SelectAllEntrance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_SelectAllEntrance.ForeColor = System.Drawing.Color.Black;
            this.btn_SelectAllEntrance.Image = ((System.Drawing.Image)(resources.GetObject("btn_SelectAllEntrance.Image")));
            this.btn_SelectAllEntrance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_SelectAllEntrance.Location = new System.Drawing.Point(268, 97);
            this.btn_SelectAllEntrance.Name = "btn_SelectAllEntrance";
            this.btn_SelectAllEntrance.Size = new System.Drawing.Size(57, 40);
            this.btn_SelectAllEntrance.TabIndex = 5;
            this.btn_SelectAllEntrance.UseVisualStyleBackColor = false;
            this.btn_SelectAllEntrance.Click += new System.EventHandler(this.btn_SelectAllEntrance_Click);
            // 
            // btn_SelectEntrance
            // 
            this.btn_SelectEntrance.BackColor = System.Drawing.Color.White;
            this.btn_SelectEntrance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Italic);
            this.btn_SelectEntrance.ForeColor = System.Drawing.Color.Black;
            this.btn_SelectEntrance.Image = ((System.Drawing.Image)(resources.GetObject("btn_SelectEntrance.Image")));
            this.btn_SelectEntrance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_SelectEntrance.Location = new System.Drawing.Point(268, 51);
            this.btn_SelectEntrance.Name = "btn_SelectEntrance";
            this.btn_SelectEntrance.Size = new System.Drawing.Size(57, 40);
            this.btn_SelectEntrance.TabIndex = 4;
            this.btn_SelectEntrance.UseVisualStyleBackColor = false;
            this.btn_SelectEntrance.Click += new System.EventHandler(this.btn_SelectEntrance_Click);
            // 
            // EventFilterDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(596, 613);
            this.Controls.Add(this.grp_Messages);
            this.Controls.Add(this.grp_Entrance);
            this.Controls.Add(this.grp_Person);
            this.Controls.Add(this.gb_Date);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_Ok);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventFilterDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event Filter";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EventFilterDialog_Load);
            this.gb_Date.ResumeLayout(false);
            this.gb_Date.PerformLayout();
            this.grp_Person.ResumeLayout(false);
            this.grp_Person.PerformLayout();
            this.grp_Entrance.ResumeLayout(false);
            this.grp_Entrance.PerformLayout();
            this.grp_Messages.ResumeLayout(false);
            this.grp_Messages.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        #region AvailableEntranceList

        /// <summary>
        /// Write-only. It must be set before the form loads, because Load reads Count on it and a
        /// null list would throw.
        /// </summary>
        public List<APE_Entrance> AvailableEntranceList
        {
            set { m_AvailableEntrancelist = value; }
        }
        #endregion

        #region SelectedEntrancesList
        /// <summary>
        /// The setter must run before the getter or before the dialog loads. The getter clears and
        /// refills that same list instance from the selected list view, so the caller's list is
        /// overwritten with the current selection.
        /// </summary>
        public List<APE_Entrance> SelectedEntrancesList
        {
            // Stores the caller's list reference. Load and the getter below both work on that same
            // instance.
            set { m_SelectedEntrancelist = value; }
            // Rebuilt from the list view on every read. Changes made to the returned list are lost
            // on the next read.
            get { m_SelectedEntrancelist.Clear();

            APE_Entrance entrance;
                // Items are read in view order, so the returned list matches what the user sees
                // from top to bottom.
                foreach (ListViewItem item in lst_SelectedEnt.Items)
               {
                    // The entrance comes from Tag. Every item added by this dialog carries an
                    // APE_Entrance there.
                    entrance = item.Tag as APE_Entrance;
                    // The entries added are the same objects passed in through
                    // AvailableEntranceList or SelectedEntrancesList, because every move keeps the
                    // Tag.
                    m_SelectedEntrancelist.Add(entrance); 
                }
            // The returned reference is the caller's own list, so the caller sees the new contents
            // even without using the return value.
            return m_SelectedEntrancelist;
            }
        }
        #endregion

        #region SelectedEntrances
        /// <summary>
        /// Selected entrance names joined by ';' with no trailing separator. For example, entrances
        /// A and B give "A;B", and an empty selection gives an empty string.
        /// </summary>
        public string SelectedEntrances
        {
            get {
                // Reset before the loop so that a second read does not append to the first result.
                m_SelectedEntracnes = string.Empty;

                APE_Entrance entrance;
               
                foreach (ListViewItem item in lst_SelectedEnt.Items)
               {
                    // Tag holds the APE_Entrance set when the item was created in Load or by a
                    // move handler.
                    entrance = item.Tag as APE_Entrance;
                     // A separator is written only once something has already been appended. This
                     // keeps the result free of a leading ';'.
                     if (m_SelectedEntracnes != string.Empty) m_SelectedEntracnes += ";";
                    m_SelectedEntracnes += entrance.Name;
                }
                return m_SelectedEntracnes; }
        }
        #endregion

        #region MessageList
        /// <summary>
        /// Write-only and, like AvailableEntranceList, required before the form loads.
        /// </summary>
        public List<APE_Message> MessageList
        {
            set { m_Messagelist = value; }
        }
        #endregion

        #region SelectedMessagesList
        /// <summary>
        /// Same contract as SelectedEntrancesList: the setter is required before use, and the
        /// getter overwrites the list it was given.
        /// </summary>
        public List<APE_Message> SelectedMessagesList
        {
            set { m_SelectedMessagelist = value; }
            get
            {
                m_SelectedMessagelist.Clear();

                APE_Message message;
                // The order follows the selected message view from top to bottom.
                foreach (ListViewItem item in lst_SelectedMessages.Items)
                {
                    message = item.Tag as APE_Message;
                    m_SelectedMessagelist.Add(message);
                }
                return m_SelectedMessagelist;
            }
        }
        #endregion

        #region SelectedMessages
        /// <summary>
        /// Selected message numbers, not names, joined by ';'. For example, messages 3 and 17 give
        /// "3;17".
        /// </summary>
        public string SelectedMessages
        {
            get
            {
                m_SelectedMessages = string.Empty;

                APE_Message   message;

                foreach (ListViewItem item in lst_SelectedMessages.Items)
                {
                    message = item.Tag as APE_Message;
                    if (m_SelectedMessages != string.Empty) m_SelectedMessages += ";";
                    // Each message's No is appended in view order, not numeric order.
                    m_SelectedMessages += message.No.ToString();
                }
                return m_SelectedMessages;
            }
        }
        #endregion

        #region FromDate
        /// <summary>
        /// Returns the from-date as eight digits, yyyyMMdd, when the masked text is longer than
        /// eight characters. With the mask "0000/00/00" the full text is ten characters, so
        /// 2024/03/05 becomes "20240305". Shorter text is returned unchanged.
        /// </summary>
        public string FromDate
        {
            get
            {
                string date = mtb_FromDate.Text;
                if (date.Length > 8)
                {
                    // In a MaskedTextBox, "/" in the mask is the culture's date separator. The
                    // displayed separator may therefore be "/", "-" or ".", and all three are
                    // stripped.
                    date = date.Replace("/", "").Replace("-", "").Replace(".", "");
                }
                return date;
            }
        }

        #endregion

        #region ToDate
        /// <summary>
        /// Same conversion as FromDate, applied to the to-date box. Both getters must stay in step
        /// so the two bounds share one format.
        /// </summary>
        public string ToDate
        {
            get
            {
                string date = mtb_ToDate.Text;
                if (date.Length > 8)
                {
                    date = date.Replace("/", "").Replace("-", "").Replace(".", "");
                }
                return date;
            }
        }
        #endregion

        #region LastName
        /// <summary>
        /// Returns the raw, untrimmed text. Only the OK check caps its length at 40, so a read
        /// before OK can exceed that.
        /// </summary>
        public string LastName
        {
            get { return txt_LastName.Text; }
            
        }
        #endregion

        #region Company
        /// <summary>
        /// Raw text. The OK handler rejects more than 120 characters.
        /// </summary>
        public string Company
        {
            get { return txt_Company.Text; }
            
        }
        #endregion

        #region CardNo
        /// <summary>
        /// After a successful OK with a non-empty value, this returns the zero-padded six-digit
        /// form. An empty box returns an empty string.
        /// </summary>
        public string CardNo
        {
            get { return txt_CardNo.Text; }
        }
        #endregion

        #region Konstruktor

        /// <summary>
        /// Both dates start at today in yyyy/MM/dd form. Month and day are zero-padded with "D2" so
        /// they fill the two-digit mask slots, for example month 3 becomes "03".
        /// </summary>
        public EventFilterDialog()
        {
            // Must come first, because the controls assigned below are created there and are null
            // until it runs.
            InitializeComponent();

            mtb_FromDate.Text = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2");
            mtb_ToDate.Text = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2");
            // Company is not set here. It starts empty because the designer code gives it no text.
            txt_CardNo.Text = string.Empty;
            txt_LastName.Text = string.Empty;
            
        }
        #endregion

        #region EventFilterDialog_Load
        /// <summary>
        /// AvailableEntranceList, SelectedEntrancesList, MessageList and SelectedMessagesList must
        /// all be set before the dialog is shown, because each one is read here.
        /// </summary>
        private void EventFilterDialog_Load(object sender, EventArgs e)
        {
            // The views are emptied first, so they hold only what this pass adds from the current
            // lists.
            lst_AvailableEnt.Items.Clear();
            lst_SelectedEnt.Items.Clear();

            bool exist;
            ListViewItem item;
            if (m_AvailableEntrancelist.Count > 0)
            {
                // Example: with available entrances numbered 1, 2 and 3 and entrance 2 already
                // selected, 1 and 3 go to the available view and 2 goes to the selected view.
                foreach (APE_Entrance entrance in m_AvailableEntrancelist)
                {
                    exist = false;
                    // Entries already in the selected list are matched by No, not by reference,
                    // and are left out of the available view. This keeps an entry from appearing
                    // on both sides.
                    foreach (APE_Entrance se in m_SelectedEntrancelist)
                    {
                        if (se.No == entrance.No)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        item = new ListViewItem(entrance.Name);
                        item.Tag = entrance;
                        lst_AvailableEnt.Items.Add(item);
                    }
                }
            }
            // Selected entries are shown even when they are absent from the available list.
            if (m_SelectedEntrancelist.Count > 0)
            {
                foreach (APE_Entrance entrance in m_SelectedEntrancelist)
                {
                    item = new ListViewItem(entrance.Name);
                    item.Tag = entrance;
                    lst_SelectedEnt.Items.Add(item);
                }
            }


            // The message views are filled the same way. The match on No against
            // m_SelectedMessagelist decides what stays out of the available view.
            lst_AvailableMessages.Items.Clear();
            lst_SelectedMessages.Items.Clear();

            if (m_Messagelist.Count > 0)
            {
                foreach (APE_Message message in m_Messagelist)
                {
                    exist = false;
                    foreach (APE_Message se in m_SelectedMessagelist)
                    {
                        if (se.No == message.No)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        item = new ListViewItem(message.Name);
                        item.Tag = message;
                        lst_AvailableMessages.Items.Add(item);
                    }
                }
            }
            // Selected messages appear in the order of the caller's list.
            if (m_SelectedMessagelist.Count > 0)
            {
                foreach (APE_Message message in m_SelectedMessagelist)
                {
                    item = new ListViewItem(message.Name);
                    item.Tag = message;
                    lst_SelectedMessages.Items.Add(item);
                }
            }
            

        }


        #endregion

        #region btn_Clear_Click
        /// <summary>
        /// Resets the text fields to the same state the constructor sets up, plus Company. The
        /// entrance and message lists are handled separately below.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            mtb_FromDate.Text = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2");
            mtb_ToDate.Text = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2");
            txt_CardNo.Text = string.Empty;
            txt_LastName.Text = string.Empty;
            // Company is cleared here, even though the constructor leaves it untouched.
            txt_Company.Text = string.Empty;


            // Iterates over an ArrayList copy so that removing from Items does not disturb the
            // collection being walked. Here the same item object is moved, which works only
            // because it is removed from one view before it is added to the other. Returned items
            // are appended after the existing available entries, not put back in their earlier
            // position.
            foreach (ListViewItem item in new ArrayList(lst_SelectedEnt.Items))
            {
                lst_SelectedEnt.Items.Remove(item);
                lst_AvailableEnt.Items.Add(item);
            }
            // Messages are moved back the same way: remove first, then add.
            foreach (ListViewItem item in new ArrayList(lst_SelectedMessages.Items))
            {
                lst_SelectedMessages.Items.Remove(item);
                lst_AvailableMessages.Items.Add(item);
            }
        }
        #endregion

        #region btn_SelectEntrance_Click
        /// <summary>
        /// Each moved entry gets a new ListViewItem carrying the same Tag. A ListViewItem can
        /// belong to only one ListView, so the old item is removed and a fresh one is added to the
        /// other list.
        /// </summary>
        private void btn_SelectEntrance_Click(object sender, EventArgs e)
        {
         // SelectedItems means the rows highlighted in the available view, not the
         // selected-entrance list.
         if (lst_AvailableEnt.SelectedItems.Count > 0)
          {
              APE_Entrance entrance;

              ListViewItem temp;
              // Copied first because removing items also changes SelectedItems.
              foreach (ListViewItem item in new ArrayList(lst_AvailableEnt.SelectedItems))
              {
                  entrance = item.Tag as APE_Entrance;
                  temp = new ListViewItem(entrance.Name);
                  temp.Tag = entrance;
                  lst_AvailableEnt.Items.Remove(item);
                  // New entries are appended, so the selected view ends up in the order the items
                  // were moved.
                  lst_SelectedEnt.Items.Add(temp);
              }
          }
          else
          {
              // Nothing is moved when no available entry is highlighted.
              MessageBox.Show(this, "Please select at least one available entrance.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }

        #endregion

        #region btn_SelectAllEntrance_Click
        /// <summary>
        /// Moves every available entrance to the selected side. No highlight is required, and an
        /// empty list does nothing.
        /// </summary>
        private void btn_SelectAllEntrance_Click(object sender, EventArgs e)
        {
            APE_Entrance entrance;

            ListViewItem temp;
            // A snapshot of all items, because each pass removes one from the collection being
            // read.
            foreach (ListViewItem item in new ArrayList(lst_AvailableEnt.Items))
            {
                entrance = item.Tag as APE_Entrance;
                temp = new ListViewItem(entrance.Name);
                temp.Tag = entrance;
                lst_AvailableEnt.Items.Remove(item);
                lst_SelectedEnt.Items.Add(temp);
            }
        }
        #endregion


        #region btn_RevokeEntracne_Click
        /// <summary>
        /// The reverse of btn_SelectEntrance_Click: highlighted selected entrances return to the
        /// available list as new items.
        /// </summary>
        private void btn_RevokeEntracne_Click(object sender, EventArgs e)
        {
           // Needs at least one highlighted row in the selected view. Otherwise only the message
           // box appears.
           if (lst_SelectedEnt.SelectedItems.Count > 0)
          {
              APE_Entrance entrance;

              ListViewItem temp;
              // Copied first for the same reason as in btn_SelectEntrance_Click.
              foreach (ListViewItem item in new ArrayList(lst_SelectedEnt.SelectedItems))
              {
                  entrance = item.Tag as APE_Entrance;
                  temp = new ListViewItem(entrance.Name);
                  temp.Tag = entrance;
                  lst_SelectedEnt.Items.Remove(item);
                  lst_AvailableEnt.Items.Add(temp);
              }
          }
          else
          {
              MessageBox.Show(this, "Please select at least one assigned entrance.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }

        #endregion

        #region btn_RevokeAllEntrance_Click
        /// <summary>
        /// Moves every selected entrance back to the available list.
        /// </summary>
        private void btn_RevokeAllEntrance_Click(object sender, EventArgs e)
        {
            APE_Entrance entrance;

            ListViewItem temp;
            // Same pattern as btn_SelectAllEntrance_Click, in the other direction. Returned
            // entries are appended to the end of the available view.
            foreach (ListViewItem item in new ArrayList(lst_SelectedEnt.Items))
            {
                entrance = item.Tag as APE_Entrance;
                temp = new ListViewItem(entrance.Name);
                temp.Tag = entrance;
                lst_SelectedEnt.Items.Remove(item);
                lst_AvailableEnt.Items.Add(temp);
            }
        }
        #endregion

        #region btn_AssignMessage_Click
        /// <summary>
        /// Moves highlighted messages to the selected list. The new item is added before the old
        /// one is removed. Tag carries the message, which SelectedMessages reads for No.
        /// </summary>
        private void btn_AssignMessage_Click(object sender, EventArgs e)
        {
            // Shows a message instead of moving anything when no available message is highlighted.
            if (lst_AvailableMessages.SelectedItems.Count > 0)
            {
                APE_Message message;

                ListViewItem temp;
                // Iterates over a copy of SelectedItems, because each removal shrinks that
                // collection.
                foreach (ListViewItem item in new ArrayList(lst_AvailableMessages.SelectedItems))
                {
                    message = item.Tag as APE_Message;
                    temp = new ListViewItem(message.Name);
                    temp.Tag = message;
                    // Adding temp first is allowed because it is a new item that belongs to no
                    // view yet. Reusing item here instead would require the removal to come first.
                    lst_SelectedMessages.Items.Add(temp);
                    lst_AvailableMessages.Items.Remove(item); 
                }
            }
            else
            {
                MessageBox.Show(this, "Please select at least one available Message.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
           

        }

        #endregion

        #region btn_AssignAllMessages_Click
        /// <summary>
        /// Moves all available messages to the selected list.
        /// </summary>
        private void btn_AssignAllMessages_Click(object sender, EventArgs e)
        {
            APE_Message message;

            ListViewItem temp;
            // An empty available view makes this loop do nothing.
            foreach (ListViewItem item in new ArrayList(lst_AvailableMessages.Items))
            {
                message = item.Tag as APE_Message;
                temp = new ListViewItem(message.Name);
                temp.Tag = message;
                lst_SelectedMessages.Items.Add(temp);
                lst_AvailableMessages.Items.Remove(item);
            }

        }

        #endregion

        #region btn_RevokeMessage_Click
        /// <summary>
        /// Returns highlighted selected messages to the available list.
        /// </summary>
        private void btn_RevokeMessage_Click(object sender, EventArgs e)
        {
            // Acts only on highlighted rows in the selected message view.
            if (lst_SelectedMessages.SelectedItems.Count > 0)
            {
                APE_Message message;

                ListViewItem temp;
                // The same snapshot pattern as the other move handlers.
                foreach (ListViewItem item in new ArrayList(lst_SelectedMessages.SelectedItems))
                {
                    message = item.Tag as APE_Message;
                    temp = new ListViewItem(message.Name);
                    temp.Tag = message;
                    lst_AvailableMessages.Items.Add(temp);
                    lst_SelectedMessages.Items.Remove(item);
                }
            }
            else
            {
                MessageBox.Show(this, "Please select at least one assigned message.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region btn_RevokeAllMessages_Click
        /// <summary>
        /// Returns all selected messages to the available list.
        /// </summary>
        private void btn_RevokeAllMessages_Click(object sender, EventArgs e)
        {
            APE_Message message;

            ListViewItem temp;
            // Returned messages are appended after those already available, so their earlier order
            // is not restored.
            foreach (ListViewItem item in new ArrayList(lst_SelectedMessages.Items))
            {
                message = item.Tag as APE_Message;
                temp = new ListViewItem(message.Name);
                temp.Tag = message;
                lst_AvailableMessages.Items.Add(temp);
                lst_SelectedMessages.Items.Remove(item);
            }
        }

        #endregion

        #region btn_OK_Click
        /// <summary>
        /// Setting DialogResult to None keeps a modal dialog open after a failed check. OK closes
        /// it. Checks run in this order: last name, company, from-date, to-date, card number. Only
        /// the first failure is reported.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Length is counted on the raw text, so exactly 40 characters passes and 41 fails.
            if (txt_LastName.Text.Length > 40)
            {
                MessageBox.Show(this, "Lastname length > 40.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The checks form an else-if chain, so no later check runs after this one fails.
                this.DialogResult = DialogResult.None;
            }
            else if (txt_Company.Text.Length > 120)
            {
                // Again the raw length counts: 120 characters passes and 121 fails.
                MessageBox.Show(this, "Company length > 120.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
            }
            else
            {
                DateTime date;
                // An empty date box skips parsing. The caller then receives whatever FromDate or
                // ToDate returns for that text.
                if (mtb_FromDate.Text.Length > 0)
                {
                    // TryParse follows the current culture, so the same text can pass on one
                    // machine and fail on another.
                    if (!DateTime.TryParse(mtb_FromDate.Text, out date))
                    {
                        MessageBox.Show(this, "Illegal Date From", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        // Returning here also skips the card number check.
                        return;
                    }
                }

                if (mtb_ToDate.Text.Length > 0)
                {
                    // The to-date is checked only after the from-date passes, so at most one date
                    // error is shown.
                    if (!DateTime.TryParse(mtb_ToDate.Text, out date))
                    {
                        MessageBox.Show(this, "Illegal Date To", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

                // An empty card number is accepted as "no filter". A non-empty one must be at most
                // six characters and parse as an int.
                if (txt_CardNo.Text.Length != 0)
                {
                    // Length is checked before parsing. For example, " 42 " is four characters,
                    // and int.TryParse accepts the surrounding spaces. It therefore passes and is
                    // padded to "000042" below.
                    if (txt_CardNo.Text.Length > 6)
                    {
                        MessageBox.Show(this, "Card No length > 6.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Unlike the date failures there is no return here, but nothing else runs
                        // in this branch, so the form stays open.
                        this.DialogResult = DialogResult.None;
                    }
                    else
                    {
                        int val;
                        // Parsing uses the current culture. Any value that fits in six characters
                        // also fits in an int, so only non-numeric text fails here.
                        if (!int.TryParse(txt_CardNo.Text, out val))
                        {
                            MessageBox.Show(this, "Card No contains illegal chars.", "Demo Application", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Non-numeric text such as "12a" ends up here and keeps the form open.
                            this.DialogResult = DialogResult.None;
                        }
                        else
                        {
                            // Pads the card number with zeros to six digits before the dialog
                            // closes, so CardNo returns the padded form. For example, 42 becomes
                            // "000042".
                            txt_CardNo.Text = String.Format("{0:000000}", val);
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
                else this.DialogResult = DialogResult.OK;
            }


        }
        #endregion

        private void lbl_LastName_Click(object sender, EventArgs e)
        {

        }
    }
}
