/*
 * Builds the group settings form's fields, schedule panels and button handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ACCESS_TEST
{
    public partial class Form8 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout stays suspended until every control is placed, then resumes once.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form8));
            this.infoRichTextBox = new System.Windows.Forms.RichTextBox();
            this.commentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.validTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.readerIndexTextBox = new System.Windows.Forms.TextBox();
            this.readerValidTextBox = new System.Windows.Forms.TextBox();
            this.clusterIdTextBox = new System.Windows.Forms.TextBox();
            this.sameIdLevelTextBox = new System.Windows.Forms.TextBox();
            this.sameIdLimitTextBox = new System.Windows.Forms.TextBox();
            this.allowOutTextBox = new System.Windows.Forms.TextBox();
            this.atLeastOneTextBox = new System.Windows.Forms.TextBox();
            this.validLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.readerIndexLabel = new System.Windows.Forms.Label();
            this.readerValidLabel = new System.Windows.Forms.Label();
            this.clusterIdLabel = new System.Windows.Forms.Label();
            this.sameIdLevelLabel = new System.Windows.Forms.Label();
            this.sameIdLimitLabel = new System.Windows.Forms.Label();
            this.allowOutLabel = new System.Windows.Forms.Label();
            this.atLeastOneLabel = new System.Windows.Forms.Label();
            this.infoRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.infoRichTextBox.Name = "infoRichTextBox";
            this.infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.infoRichTextBox.Size = new System.Drawing.Size(685, 229);
            this.infoRichTextBox.TabIndex = 0;
            this.infoRichTextBox.Text = "";
            this.infoRichTextBox.WordWrap = false;
            this.commentRichTextBox.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.commentRichTextBox.Location = new System.Drawing.Point(703, 12);
            this.commentRichTextBox.Name = "commentRichTextBox";
            this.commentRichTextBox.Size = new System.Drawing.Size(241, 274);
            this.commentRichTextBox.TabIndex = 1;
            this.commentRichTextBox.Text = resources.GetString("commentRichTextBox.Text");
            this.commentRichTextBox.WordWrap = false;
            this.validTextBox.Location = new System.Drawing.Point(12, 266);
            this.validTextBox.Name = "validTextBox";
            this.validTextBox.Size = new System.Drawing.Size(40, 20);
            this.validTextBox.TabIndex = 0;
            this.validTextBox.Text = "1";
            this.nameTextBox.Location = new System.Drawing.Point(58, 266);
            this.nameTextBox.MaxLength = 8;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(90, 20);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.Text = "GENEL";
            this.readerIndexTextBox.Location = new System.Drawing.Point(154, 266);
            this.readerIndexTextBox.Name = "readerIndexTextBox";
            this.readerIndexTextBox.Size = new System.Drawing.Size(75, 20);
            this.readerIndexTextBox.TabIndex = 2;
            this.readerIndexTextBox.Text = "0";
            this.readerValidTextBox.Location = new System.Drawing.Point(235, 266);
            this.readerValidTextBox.Name = "readerValidTextBox";
            this.readerValidTextBox.Size = new System.Drawing.Size(73, 20);
            this.readerValidTextBox.TabIndex = 3;
            this.readerValidTextBox.Text = "1";
            this.clusterIdTextBox.Location = new System.Drawing.Point(314, 266);
            this.clusterIdTextBox.Name = "clusterIdTextBox";
            this.clusterIdTextBox.Size = new System.Drawing.Size(61, 20);
            this.clusterIdTextBox.TabIndex = 4;
            this.clusterIdTextBox.Text = "255";
            this.sameIdLevelTextBox.Location = new System.Drawing.Point(381, 266);
            this.sameIdLevelTextBox.Name = "sameIdLevelTextBox";
            this.sameIdLevelTextBox.Size = new System.Drawing.Size(81, 20);
            this.sameIdLevelTextBox.TabIndex = 5;
            this.sameIdLevelTextBox.Text = "255";
            this.sameIdLimitTextBox.Location = new System.Drawing.Point(468, 266);
            this.sameIdLimitTextBox.Name = "sameIdLimitTextBox";
            this.sameIdLimitTextBox.Size = new System.Drawing.Size(76, 20);
            this.sameIdLimitTextBox.TabIndex = 6;
            this.sameIdLimitTextBox.Text = "255";
            this.allowOutTextBox.Location = new System.Drawing.Point(550, 266);
            this.allowOutTextBox.Name = "allowOutTextBox";
            this.allowOutTextBox.Size = new System.Drawing.Size(62, 20);
            this.allowOutTextBox.TabIndex = 7;
            this.allowOutTextBox.Text = "1";
            this.atLeastOneTextBox.Location = new System.Drawing.Point(619, 266);
            this.atLeastOneTextBox.Name = "atLeastOneTextBox";
            this.atLeastOneTextBox.Size = new System.Drawing.Size(75, 20);
            this.atLeastOneTextBox.TabIndex = 8;
            this.atLeastOneTextBox.Text = "1";
            this.validLabel.AutoSize = true;
            this.validLabel.Location = new System.Drawing.Point(9, 250);
            this.validLabel.Name = "validLabel";
            this.validLabel.Size = new System.Drawing.Size(29, 13);
            this.validLabel.TabIndex = 11;
            this.validLabel.Text = "valid";
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(55, 250);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(69, 13);
            this.nameLabel.TabIndex = 12;
            this.nameLabel.Text = "name(8 char)";
            this.readerIndexLabel.AutoSize = true;
            this.readerIndexLabel.Location = new System.Drawing.Point(151, 250);
            this.readerIndexLabel.Name = "readerIndexLabel";
            this.readerIndexLabel.Size = new System.Drawing.Size(68, 13);
            this.readerIndexLabel.TabIndex = 13;
            this.readerIndexLabel.Text = "reader_index";
            this.readerValidLabel.AutoSize = true;
            this.readerValidLabel.Location = new System.Drawing.Point(232, 250);
            this.readerValidLabel.Name = "readerValidLabel";
            this.readerValidLabel.Size = new System.Drawing.Size(65, 13);
            this.readerValidLabel.TabIndex = 14;
            this.readerValidLabel.Text = "reader_valid";
            this.clusterIdLabel.AutoSize = true;
            this.clusterIdLabel.Location = new System.Drawing.Point(311, 250);
            this.clusterIdLabel.Name = "clusterIdLabel";
            this.clusterIdLabel.Size = new System.Drawing.Size(52, 13);
            this.clusterIdLabel.TabIndex = 15;
            this.clusterIdLabel.Text = "cluster_id";
            this.sameIdLevelLabel.AutoSize = true;
            this.sameIdLevelLabel.Location = new System.Drawing.Point(378, 250);
            this.sameIdLevelLabel.Name = "sameIdLevelLabel";
            this.sameIdLevelLabel.Size = new System.Drawing.Size(74, 13);
            this.sameIdLevelLabel.TabIndex = 16;
            this.sameIdLevelLabel.Text = "same_id_level";
            this.sameIdLimitLabel.AutoSize = true;
            this.sameIdLimitLabel.Location = new System.Drawing.Point(465, 250);
            this.sameIdLimitLabel.Name = "sameIdLimitLabel";
            this.sameIdLimitLabel.Size = new System.Drawing.Size(69, 13);
            this.sameIdLimitLabel.TabIndex = 17;
            this.sameIdLimitLabel.Text = "same_id_limit";
            this.allowOutLabel.AutoSize = true;
            this.allowOutLabel.Location = new System.Drawing.Point(547, 250);
            this.allowOutLabel.Name = "allowOutLabel";
            this.allowOutLabel.Size = new System.Drawing.Size(52, 13);
            this.allowOutLabel.TabIndex = 18;
            this.allowOutLabel.Text = "allow_out";
            this.atLeastOneLabel.AutoSize = true;
            this.atLeastOneLabel.Location = new System.Drawing.Point(616, 250);
            this.atLeastOneLabel.Name = "atLeastOneLabel";
            this.atLeastOneLabel.Size = new System.Drawing.Size(68, 13);
            this.atLeastOneLabel.TabIndex = 19;
            this.atLeastOneLabel.Text = "at_least_one";

            alwaysPanel = new System.Windows.Forms.Panel();
            alwaysLabel = new System.Windows.Forms.Label();
            alwaysTextBox = new System.Windows.Forms.TextBox();
            alwaysTitleLabel = new System.Windows.Forms.Label();
            getAllGroupsButton = new System.Windows.Forms.Button();
            allCheckBox = new System.Windows.Forms.CheckBox();
            alwaysValidTextBox = new System.Windows.Forms.TextBox();
            alwaysOppositeTextBox = new System.Windows.Forms.TextBox();
            alwaysLimitTextBox = new System.Windows.Forms.TextBox();
            alwaysCreditTextBox = new System.Windows.Forms.TextBox();
            getGroupButton = new System.Windows.Forms.Button();
            setGroupButton = new System.Windows.Forms.Button();
            resetGroupsButton = new System.Windows.Forms.Button();
            getGroupTimerButton = new System.Windows.Forms.Button();
            setGroupTimerButton = new System.Windows.Forms.Button();

            datePanel = new System.Windows.Forms.Panel();
            dateMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            dateLabel = new System.Windows.Forms.Label();
            dateTitleLabel = new System.Windows.Forms.Label();
            dateValidTextBox = new System.Windows.Forms.TextBox();
            dateOppositeTextBox = new System.Windows.Forms.TextBox();
            dateLimitTextBox = new System.Windows.Forms.TextBox();
            dateCreditTextBox = new System.Windows.Forms.TextBox();

            dailyPanel = new System.Windows.Forms.Panel();
            dailyTime5Label = new System.Windows.Forms.Label();
            dailyTime5MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            dailyTime4Label = new System.Windows.Forms.Label();
            dailyCredit5TextBox = new System.Windows.Forms.TextBox();
            dailyTime4MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            dailyValid5TextBox = new System.Windows.Forms.TextBox();
            dailyTime3Label = new System.Windows.Forms.Label();
            dailyLimit5TextBox = new System.Windows.Forms.TextBox();
            dailyCredit4TextBox = new System.Windows.Forms.TextBox();
            dailyValid5Label = new System.Windows.Forms.Label();
            dailyTime3MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            dailyValid4TextBox = new System.Windows.Forms.TextBox();
            dailyTime2Label = new System.Windows.Forms.Label();
            dailyLimit4TextBox = new System.Windows.Forms.TextBox();
            dailyCredit3TextBox = new System.Windows.Forms.TextBox();
            dailyValid4Label = new System.Windows.Forms.Label();
            dailyTime2MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            dailyValid3TextBox = new System.Windows.Forms.TextBox();
            dailyTime1Label = new System.Windows.Forms.Label();
            dailyLimit3TextBox = new System.Windows.Forms.TextBox();
            dailyCredit2TextBox = new System.Windows.Forms.TextBox();
            dailyValid3Label = new System.Windows.Forms.Label();
            dailyTime1MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            dailyValid2TextBox = new System.Windows.Forms.TextBox();
            dailyCredit1TextBox = new System.Windows.Forms.TextBox();
            dailyLimit2TextBox = new System.Windows.Forms.TextBox();
            dailyValid1TextBox = new System.Windows.Forms.TextBox();
            dailyValid2Label = new System.Windows.Forms.Label();
            dailyLimit1TextBox = new System.Windows.Forms.TextBox();
            dailyValid1Label = new System.Windows.Forms.Label();
            dailyTitleLabel = new System.Windows.Forms.Label();
            dailyValidTextBox = new System.Windows.Forms.TextBox();
            dailyOppositeTextBox = new System.Windows.Forms.TextBox();
            
            weeklyTabControl = new System.Windows.Forms.TabControl();
            weekly1TabPage = new System.Windows.Forms.TabPage();
            weekly1InfoLabel = new System.Windows.Forms.Label();
            weekly1Time7Label = new System.Windows.Forms.Label();
            weekly1Time4Label = new System.Windows.Forms.Label();
            weekly1OppositeTextBox = new System.Windows.Forms.TextBox();
            weekly1Time4MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1ValidTextBox = new System.Windows.Forms.TextBox();
            weekly1Credit4TextBox = new System.Windows.Forms.TextBox();
            weekly1TitleLabel = new System.Windows.Forms.Label();
            weekly1Valid4TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid1Label = new System.Windows.Forms.Label();
            weekly1Limit4TextBox = new System.Windows.Forms.TextBox();
            weekly1Time7MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1Limit1TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid4Label = new System.Windows.Forms.Label();
            weekly1Credit7TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid1TextBox = new System.Windows.Forms.TextBox();
            weekly1Credit1TextBox = new System.Windows.Forms.TextBox();
            weekly1Time1MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1Time1Label = new System.Windows.Forms.Label();
            weekly1Valid7TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid2Label = new System.Windows.Forms.Label();
            weekly1Limit2TextBox = new System.Windows.Forms.TextBox();
            weekly1Limit7TextBox = new System.Windows.Forms.TextBox();
            weekly1Time3Label = new System.Windows.Forms.Label();
            weekly1Valid2TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid7Label = new System.Windows.Forms.Label();
            weekly1Credit2TextBox = new System.Windows.Forms.TextBox();
            weekly1Time3MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1Time6Label = new System.Windows.Forms.Label();
            weekly1Time2MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1Time2Label = new System.Windows.Forms.Label();
            weekly1Time6MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1Credit3TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid3Label = new System.Windows.Forms.Label();
            weekly1Credit6TextBox = new System.Windows.Forms.TextBox();
            weekly1Limit3TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid3TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid6TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid5Label = new System.Windows.Forms.Label();
            weekly1Limit5TextBox = new System.Windows.Forms.TextBox();
            weekly1Limit6TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid5TextBox = new System.Windows.Forms.TextBox();
            weekly1Credit5TextBox = new System.Windows.Forms.TextBox();
            weekly1Valid6Label = new System.Windows.Forms.Label();
            weekly1Time5MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly1Time5Label = new System.Windows.Forms.Label();

            weekly2TabPage = new System.Windows.Forms.TabPage();
            weekly2InfoLabel = new System.Windows.Forms.Label();
            weekly2Time7Label = new System.Windows.Forms.Label();
            weekly2Time4Label = new System.Windows.Forms.Label();
            weekly2OppositeTextBox = new System.Windows.Forms.TextBox();
            weekly2Time4MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2ValidTextBox = new System.Windows.Forms.TextBox();
            weekly2Credit4TextBox = new System.Windows.Forms.TextBox();
            weekly2TitleLabel = new System.Windows.Forms.Label();
            weekly2Valid4TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid1Label = new System.Windows.Forms.Label();
            weekly2Limit4TextBox = new System.Windows.Forms.TextBox();
            weekly2Time7MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2Limit1TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid4Label = new System.Windows.Forms.Label();
            weekly2Credit7TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid1TextBox = new System.Windows.Forms.TextBox();
            weekly2Credit1TextBox = new System.Windows.Forms.TextBox();
            weekly2Time1MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2Time1Label = new System.Windows.Forms.Label();
            weekly2Valid7TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid2Label = new System.Windows.Forms.Label();
            weekly2Limit2TextBox = new System.Windows.Forms.TextBox();
            weekly2Limit7TextBox = new System.Windows.Forms.TextBox();
            weekly2Time3Label = new System.Windows.Forms.Label();
            weekly2Valid2TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid7Label = new System.Windows.Forms.Label();
            weekly2Credit2TextBox = new System.Windows.Forms.TextBox();
            weekly2Time3MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2Time6Label = new System.Windows.Forms.Label();
            weekly2Time2MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2Time2Label = new System.Windows.Forms.Label();
            weekly2Time6MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2Credit3TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid3Label = new System.Windows.Forms.Label();
            weekly2Credit6TextBox = new System.Windows.Forms.TextBox();
            weekly2Limit3TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid3TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid6TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid5Label = new System.Windows.Forms.Label();
            weekly2Limit5TextBox = new System.Windows.Forms.TextBox();
            weekly2Limit6TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid5TextBox = new System.Windows.Forms.TextBox();
            weekly2Credit5TextBox = new System.Windows.Forms.TextBox();
            weekly2Valid6Label = new System.Windows.Forms.Label();
            weekly2Time5MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly2Time5Label = new System.Windows.Forms.Label();

            weekly3TabPage = new System.Windows.Forms.TabPage();
            weekly3InfoLabel = new System.Windows.Forms.Label();
            weekly3Time7Label = new System.Windows.Forms.Label();
            weekly3Time4Label = new System.Windows.Forms.Label();
            weekly3OppositeTextBox = new System.Windows.Forms.TextBox();
            weekly3Time4MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3ValidTextBox = new System.Windows.Forms.TextBox();
            weekly3Credit4TextBox = new System.Windows.Forms.TextBox();
            weekly3TitleLabel = new System.Windows.Forms.Label();
            weekly3Valid4TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid1Label = new System.Windows.Forms.Label();
            weekly3Limit4TextBox = new System.Windows.Forms.TextBox();
            weekly3Time7MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3Limit1TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid4Label = new System.Windows.Forms.Label();
            weekly3Credit7TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid1TextBox = new System.Windows.Forms.TextBox();
            weekly3Credit1TextBox = new System.Windows.Forms.TextBox();
            weekly3Time1MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3Time1Label = new System.Windows.Forms.Label();
            weekly3Valid7TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid2Label = new System.Windows.Forms.Label();
            weekly3Limit2TextBox = new System.Windows.Forms.TextBox();
            weekly3Limit7TextBox = new System.Windows.Forms.TextBox();
            weekly3Time3Label = new System.Windows.Forms.Label();
            weekly3Valid2TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid7Label = new System.Windows.Forms.Label();
            weekly3Credit2TextBox = new System.Windows.Forms.TextBox();
            weekly3Time3MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3Time6Label = new System.Windows.Forms.Label();
            weekly3Time2MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3Time2Label = new System.Windows.Forms.Label();
            weekly3Time6MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3Credit3TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid3Label = new System.Windows.Forms.Label();
            weekly3Credit6TextBox = new System.Windows.Forms.TextBox();
            weekly3Limit3TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid3TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid6TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid5Label = new System.Windows.Forms.Label();
            weekly3Limit5TextBox = new System.Windows.Forms.TextBox();
            weekly3Limit6TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid5TextBox = new System.Windows.Forms.TextBox();
            weekly3Credit5TextBox = new System.Windows.Forms.TextBox();
            weekly3Valid6Label = new System.Windows.Forms.Label();
            weekly3Time5MaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            weekly3Time5Label = new System.Windows.Forms.Label();

            monthlyPanel = new System.Windows.Forms.Panel();
            mth31Label = new System.Windows.Forms.Label();
            mth30Label = new System.Windows.Forms.Label();
            mth29Label = new System.Windows.Forms.Label();
            mth31TextBox = new System.Windows.Forms.TextBox();
            mth30TextBox = new System.Windows.Forms.TextBox();
            mth29TextBox = new System.Windows.Forms.TextBox();
            mth28TextBox = new System.Windows.Forms.TextBox();
            mth28Label = new System.Windows.Forms.Label();
            mth27Label = new System.Windows.Forms.Label();
            mth26Label = new System.Windows.Forms.Label();
            mth25Label = new System.Windows.Forms.Label();
            mth27TextBox = new System.Windows.Forms.TextBox();
            mth26TextBox = new System.Windows.Forms.TextBox();
            mth25TextBox = new System.Windows.Forms.TextBox();
            mth24TextBox = new System.Windows.Forms.TextBox();
            mth24Label = new System.Windows.Forms.Label();
            mth23Label = new System.Windows.Forms.Label();
            mth22Label = new System.Windows.Forms.Label();
            mth21Label = new System.Windows.Forms.Label();
            mth20Label = new System.Windows.Forms.Label();
            mth23TextBox = new System.Windows.Forms.TextBox();
            mth22TextBox = new System.Windows.Forms.TextBox();
            mth21TextBox = new System.Windows.Forms.TextBox();
            mth20TextBox = new System.Windows.Forms.TextBox();
            mth19TextBox = new System.Windows.Forms.TextBox();
            mth19Label = new System.Windows.Forms.Label();
            mth18Label = new System.Windows.Forms.Label();
            mth17Label = new System.Windows.Forms.Label();
            mth16Label = new System.Windows.Forms.Label();
            mth18TextBox = new System.Windows.Forms.TextBox();
            mth17TextBox = new System.Windows.Forms.TextBox();
            mth16TextBox = new System.Windows.Forms.TextBox();
            mth15TextBox = new System.Windows.Forms.TextBox();
            mth15Label = new System.Windows.Forms.Label();
            mth14Label = new System.Windows.Forms.Label();
            mth13Label = new System.Windows.Forms.Label();
            mth12Label = new System.Windows.Forms.Label();
            mth11Label = new System.Windows.Forms.Label();
            mth14TextBox = new System.Windows.Forms.TextBox();
            mth13TextBox = new System.Windows.Forms.TextBox();
            mth12TextBox = new System.Windows.Forms.TextBox();
            mth11TextBox = new System.Windows.Forms.TextBox();
            mth10TextBox = new System.Windows.Forms.TextBox();
            mth10Label = new System.Windows.Forms.Label();
            mth9Label = new System.Windows.Forms.Label();
            mth8Label = new System.Windows.Forms.Label();
            mth7Label = new System.Windows.Forms.Label();
            mth9TextBox = new System.Windows.Forms.TextBox();
            mth8TextBox = new System.Windows.Forms.TextBox();
            mth7TextBox = new System.Windows.Forms.TextBox();
            mth6TextBox = new System.Windows.Forms.TextBox();
            mth6Label = new System.Windows.Forms.Label();
            mth5Label = new System.Windows.Forms.Label();
            mth4Label = new System.Windows.Forms.Label();
            mth3Label = new System.Windows.Forms.Label();
            mth2Label = new System.Windows.Forms.Label();
            mth5TextBox = new System.Windows.Forms.TextBox();
            mth4TextBox = new System.Windows.Forms.TextBox();
            mth3TextBox = new System.Windows.Forms.TextBox();
            mth2TextBox = new System.Windows.Forms.TextBox();
            mth1TextBox = new System.Windows.Forms.TextBox();
            mth1Label = new System.Windows.Forms.Label();
            monthlyCreditTextBox = new System.Windows.Forms.TextBox();
            monthlyLimitTextBox = new System.Windows.Forms.TextBox();
            monthlyOppositeTextBox = new System.Windows.Forms.TextBox();
            monthlyValidTextBox = new System.Windows.Forms.TextBox();
            monthlyTitleLabel = new System.Windows.Forms.Label();

            alwaysPanel.SuspendLayout();
            datePanel.SuspendLayout();
            dailyPanel.SuspendLayout();
            weeklyTabControl.SuspendLayout();
            weekly1TabPage.SuspendLayout();
            weekly2TabPage.SuspendLayout();
            weekly3TabPage.SuspendLayout();
            monthlyPanel.SuspendLayout();
            this.SuspendLayout();


            // alwaysPanel
            this.alwaysPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alwaysPanel.Controls.Add(this.alwaysLabel);
            this.alwaysPanel.Controls.Add(this.alwaysTextBox);
            this.alwaysPanel.Location = new System.Drawing.Point(12, 338);
            this.alwaysPanel.Name = "alwaysPanel";
            this.alwaysPanel.Size = new System.Drawing.Size(160, 53);
            this.alwaysPanel.TabIndex = 20;
            // alwaysLabel
            this.alwaysLabel.AutoSize = true;
            this.alwaysLabel.Location = new System.Drawing.Point(8, 6);
            this.alwaysLabel.Name = "alwaysLabel";
            this.alwaysLabel.Size = new System.Drawing.Size(40, 13);
            this.alwaysLabel.TabIndex = 28;
            this.alwaysLabel.Text = "Always";
            // alwaysTextBox
            this.alwaysTextBox.Location = new System.Drawing.Point(11, 22);
            this.alwaysTextBox.Name = "alwaysTextBox";
            this.alwaysTextBox.Size = new System.Drawing.Size(30, 20);
            this.alwaysTextBox.TabIndex = 28;
            this.alwaysTextBox.Text = "1";
            // alwaysTitleLabel
            this.alwaysTitleLabel.AutoSize = true;
            this.alwaysTitleLabel.Location = new System.Drawing.Point(9, 296);
            this.alwaysTitleLabel.Name = "alwaysTitleLabel";
            this.alwaysTitleLabel.Size = new System.Drawing.Size(163, 13);
            this.alwaysTitleLabel.TabIndex = 23;
            this.alwaysTitleLabel.Text = "Always valid/opposite/limit/credit";
            // getAllGroupsButton
            this.getAllGroupsButton.Location = new System.Drawing.Point(11, 609);
            this.getAllGroupsButton.Name = "getAllGroupsButton";
            this.getAllGroupsButton.Size = new System.Drawing.Size(98, 23);
            this.getAllGroupsButton.TabIndex = 21;
            this.getAllGroupsButton.Text = "Get All Groups";
            this.getAllGroupsButton.UseVisualStyleBackColor = true;
            this.getAllGroupsButton.Click += new System.EventHandler(this.getAllGroupsButton_Click);
            // allCheckBox
            this.allCheckBox.AutoSize = true;
            this.allCheckBox.Location = new System.Drawing.Point(115, 615);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(37, 17);
            this.allCheckBox.TabIndex = 22;
            this.allCheckBox.Text = "All";
            this.allCheckBox.UseVisualStyleBackColor = true;
            // alwaysValidTextBox
            this.alwaysValidTextBox.Location = new System.Drawing.Point(12, 312);
            this.alwaysValidTextBox.Name = "alwaysValidTextBox";
            this.alwaysValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.alwaysValidTextBox.TabIndex = 24;
            this.alwaysValidTextBox.Text = "1";
            // alwaysOppositeTextBox
            this.alwaysOppositeTextBox.Location = new System.Drawing.Point(48, 312);
            this.alwaysOppositeTextBox.Name = "alwaysOppositeTextBox";
            this.alwaysOppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.alwaysOppositeTextBox.TabIndex = 25;
            this.alwaysOppositeTextBox.Text = "0";
            // alwaysLimitTextBox
            this.alwaysLimitTextBox.Location = new System.Drawing.Point(84, 312);
            this.alwaysLimitTextBox.Name = "alwaysLimitTextBox";
            this.alwaysLimitTextBox.Size = new System.Drawing.Size(30, 20);
            this.alwaysLimitTextBox.TabIndex = 26;
            this.alwaysLimitTextBox.Text = "255";
            // alwaysCreditTextBox
            this.alwaysCreditTextBox.Location = new System.Drawing.Point(120, 312);
            this.alwaysCreditTextBox.Name = "alwaysCreditTextBox";
            this.alwaysCreditTextBox.Size = new System.Drawing.Size(30, 20);
            this.alwaysCreditTextBox.TabIndex = 27;
            this.alwaysCreditTextBox.Text = "0";
            // getGroupButton
            this.getGroupButton.Location = new System.Drawing.Point(183, 609);
            this.getGroupButton.Name = "getGroupButton";
            this.getGroupButton.Size = new System.Drawing.Size(98, 23);
            this.getGroupButton.TabIndex = 28;
            this.getGroupButton.Text = "Get Group";
            this.getGroupButton.UseVisualStyleBackColor = true;
            this.getGroupButton.Click += new System.EventHandler(this.getGroupButton_Click);
            // setGroupButton
            this.setGroupButton.Location = new System.Drawing.Point(287, 609);
            this.setGroupButton.Name = "setGroupButton";
            this.setGroupButton.Size = new System.Drawing.Size(98, 23);
            this.setGroupButton.TabIndex = 29;
            this.setGroupButton.Text = "Set Group";
            this.setGroupButton.UseVisualStyleBackColor = true;
            this.setGroupButton.Click += new System.EventHandler(this.setGroupButton_Click);
            // resetGroupsButton
            this.resetGroupsButton.Location = new System.Drawing.Point(391, 609);
            this.resetGroupsButton.Name = "resetGroupsButton";
            this.resetGroupsButton.Size = new System.Drawing.Size(98, 23);
            this.resetGroupsButton.TabIndex = 30;
            this.resetGroupsButton.Text = "Reset Groups";
            this.resetGroupsButton.UseVisualStyleBackColor = true;
            this.resetGroupsButton.Click += new System.EventHandler(this.resetGroupsButton_Click);
            // getGroupTimerButton
            this.getGroupTimerButton.Location = new System.Drawing.Point(495, 609);
            this.getGroupTimerButton.Name = "getGroupTimerButton";
            this.getGroupTimerButton.Size = new System.Drawing.Size(98, 23);
            this.getGroupTimerButton.TabIndex = 31;
            this.getGroupTimerButton.Text = "Get Group Timer";
            this.getGroupTimerButton.UseVisualStyleBackColor = true;
            this.getGroupTimerButton.Click += new System.EventHandler(this.getGroupTimerButton_Click);
            // setGroupTimerButton
            this.setGroupTimerButton.Location = new System.Drawing.Point(599, 609);
            this.setGroupTimerButton.Name = "setGroupTimerButton";
            this.setGroupTimerButton.Size = new System.Drawing.Size(98, 23);
            this.setGroupTimerButton.TabIndex = 32;
            this.setGroupTimerButton.Text = "Set Group Timer";
            this.setGroupTimerButton.UseVisualStyleBackColor = true;
            this.setGroupTimerButton.Click += new System.EventHandler(this.setGroupTimerButton_Click);


            // datePanel
            this.datePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.datePanel.Controls.Add(this.dateMaskedTextBox);
            this.datePanel.Controls.Add(this.dateLabel);
            this.datePanel.Location = new System.Drawing.Point(12, 437);
            this.datePanel.Name = "datePanel";
            this.datePanel.Size = new System.Drawing.Size(160, 52);
            this.datePanel.TabIndex = 33;
            // dateMaskedTextBox
            this.dateMaskedTextBox.Location = new System.Drawing.Point(10, 21);
            this.dateMaskedTextBox.Mask = "00.00.00 - 00.00.00";
            this.dateMaskedTextBox.Name = "dateMaskedTextBox";
            this.dateMaskedTextBox.Size = new System.Drawing.Size(100, 20);
            this.dateMaskedTextBox.TabIndex = 39;
            this.dateMaskedTextBox.Text = "010120020120";
            // dateLabel
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(7, 5);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(30, 13);
            this.dateLabel.TabIndex = 40;
            this.dateLabel.Text = "Date";
            // dateTitleLabel
            this.dateTitleLabel.AutoSize = true;
            this.dateTitleLabel.Location = new System.Drawing.Point(9, 394);
            this.dateTitleLabel.Name = "dateTitleLabel";
            this.dateTitleLabel.Size = new System.Drawing.Size(153, 13);
            this.dateTitleLabel.TabIndex = 34;
            this.dateTitleLabel.Text = "Date valid/opposite/limit/credit";
            // dateValidTextBox
            this.dateValidTextBox.Location = new System.Drawing.Point(12, 411);
            this.dateValidTextBox.Name = "dateValidTextBox";
            this.dateValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.dateValidTextBox.TabIndex = 35;
            this.dateValidTextBox.Text = "0";
            // dateOppositeTextBox
            this.dateOppositeTextBox.Location = new System.Drawing.Point(48, 411);
            this.dateOppositeTextBox.Name = "dateOppositeTextBox";
            this.dateOppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.dateOppositeTextBox.TabIndex = 36;
            this.dateOppositeTextBox.Text = "0";
            // dateLimitTextBox
            this.dateLimitTextBox.Location = new System.Drawing.Point(84, 410);
            this.dateLimitTextBox.Name = "dateLimitTextBox";
            this.dateLimitTextBox.Size = new System.Drawing.Size(30, 20);
            this.dateLimitTextBox.TabIndex = 37;
            this.dateLimitTextBox.Text = "255";
            // dateCreditTextBox
            this.dateCreditTextBox.Location = new System.Drawing.Point(120, 410);
            this.dateCreditTextBox.Name = "dateCreditTextBox";
            this.dateCreditTextBox.Size = new System.Drawing.Size(30, 20);
            this.dateCreditTextBox.TabIndex = 38;
            this.dateCreditTextBox.Text = "0";


            // dailyPanel
            this.dailyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dailyPanel.Controls.Add(this.dailyTime5Label);
            this.dailyPanel.Controls.Add(this.dailyTime5MaskedTextBox);
            this.dailyPanel.Controls.Add(this.dailyTime4Label);
            this.dailyPanel.Controls.Add(this.dailyCredit5TextBox);
            this.dailyPanel.Controls.Add(this.dailyTime4MaskedTextBox);
            this.dailyPanel.Controls.Add(this.dailyValid5TextBox);
            this.dailyPanel.Controls.Add(this.dailyTime3Label);
            this.dailyPanel.Controls.Add(this.dailyLimit5TextBox);
            this.dailyPanel.Controls.Add(this.dailyCredit4TextBox);
            this.dailyPanel.Controls.Add(this.dailyValid5Label);
            this.dailyPanel.Controls.Add(this.dailyTime3MaskedTextBox);
            this.dailyPanel.Controls.Add(this.dailyValid4TextBox);
            this.dailyPanel.Controls.Add(this.dailyTime2Label);
            this.dailyPanel.Controls.Add(this.dailyLimit4TextBox);
            this.dailyPanel.Controls.Add(this.dailyCredit3TextBox);
            this.dailyPanel.Controls.Add(this.dailyValid4Label);
            this.dailyPanel.Controls.Add(this.dailyTime2MaskedTextBox);
            this.dailyPanel.Controls.Add(this.dailyValid3TextBox);
            this.dailyPanel.Controls.Add(this.dailyTime1Label);
            this.dailyPanel.Controls.Add(this.dailyLimit3TextBox);
            this.dailyPanel.Controls.Add(this.dailyCredit2TextBox);
            this.dailyPanel.Controls.Add(this.dailyValid3Label);
            this.dailyPanel.Controls.Add(this.dailyTime1MaskedTextBox);
            this.dailyPanel.Controls.Add(this.dailyValid2TextBox);
            this.dailyPanel.Controls.Add(this.dailyCredit1TextBox);
            this.dailyPanel.Controls.Add(this.dailyLimit2TextBox);
            this.dailyPanel.Controls.Add(this.dailyValid1TextBox);
            this.dailyPanel.Controls.Add(this.dailyValid2Label);
            this.dailyPanel.Controls.Add(this.dailyLimit1TextBox);
            this.dailyPanel.Controls.Add(this.dailyValid1Label);
            this.dailyPanel.Location = new System.Drawing.Point(12, 534);
            this.dailyPanel.Name = "dailyPanel";
            this.dailyPanel.Size = new System.Drawing.Size(932, 60);
            this.dailyPanel.TabIndex = 39;
            // dailyTime5Label
            this.dailyTime5Label.AutoSize = true;
            this.dailyTime5Label.Location = new System.Drawing.Point(845, 10);
            this.dailyTime5Label.Name = "dailyTime5Label";
            this.dailyTime5Label.Size = new System.Drawing.Size(36, 13);
            this.dailyTime5Label.TabIndex = 45;
            this.dailyTime5Label.Text = "Time5";
            // dailyTime5MaskedTextBox
            this.dailyTime5MaskedTextBox.Location = new System.Drawing.Point(848, 26);
            this.dailyTime5MaskedTextBox.Mask = "00:00 - 00:00";
            this.dailyTime5MaskedTextBox.Name = "dailyTime5MaskedTextBox";
            this.dailyTime5MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.dailyTime5MaskedTextBox.TabIndex = 46;
            this.dailyTime5MaskedTextBox.Text = "00002359";
            // dailyTime4Label
            this.dailyTime4Label.AutoSize = true;
            this.dailyTime4Label.Location = new System.Drawing.Point(662, 10);
            this.dailyTime4Label.Name = "dailyTime4Label";
            this.dailyTime4Label.Size = new System.Drawing.Size(36, 13);
            this.dailyTime4Label.TabIndex = 45;
            this.dailyTime4Label.Text = "Time4";
            // dailyCredit5TextBox
            this.dailyCredit5TextBox.Location = new System.Drawing.Point(812, 26);
            this.dailyCredit5TextBox.Name = "dailyCredit5TextBox";
            this.dailyCredit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyCredit5TextBox.TabIndex = 49;
            this.dailyCredit5TextBox.Text = "0";
            // dailyTime4MaskedTextBox
            this.dailyTime4MaskedTextBox.Location = new System.Drawing.Point(665, 26);
            this.dailyTime4MaskedTextBox.Mask = "00:00 - 00:00";
            this.dailyTime4MaskedTextBox.Name = "dailyTime4MaskedTextBox";
            this.dailyTime4MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.dailyTime4MaskedTextBox.TabIndex = 46;
            this.dailyTime4MaskedTextBox.Text = "00002359";
            // dailyValid5TextBox
            this.dailyValid5TextBox.Location = new System.Drawing.Point(744, 26);
            this.dailyValid5TextBox.Name = "dailyValid5TextBox";
            this.dailyValid5TextBox.Size = new System.Drawing.Size(26, 20);
            this.dailyValid5TextBox.TabIndex = 47;
            this.dailyValid5TextBox.Text = "0";
            // dailyTime3Label
            this.dailyTime3Label.AutoSize = true;
            this.dailyTime3Label.Location = new System.Drawing.Point(479, 10);
            this.dailyTime3Label.Name = "dailyTime3Label";
            this.dailyTime3Label.Size = new System.Drawing.Size(36, 13);
            this.dailyTime3Label.TabIndex = 45;
            this.dailyTime3Label.Text = "Time3";
            // dailyLimit5TextBox
            this.dailyLimit5TextBox.Location = new System.Drawing.Point(776, 26);
            this.dailyLimit5TextBox.Name = "dailyLimit5TextBox";
            this.dailyLimit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyLimit5TextBox.TabIndex = 48;
            this.dailyLimit5TextBox.Text = "255";
            // dailyCredit4TextBox
            this.dailyCredit4TextBox.Location = new System.Drawing.Point(629, 26);
            this.dailyCredit4TextBox.Name = "dailyCredit4TextBox";
            this.dailyCredit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyCredit4TextBox.TabIndex = 49;
            this.dailyCredit4TextBox.Text = "0";
            // dailyValid5Label
            this.dailyValid5Label.AutoSize = true;
            this.dailyValid5Label.Location = new System.Drawing.Point(740, 10);
            this.dailyValid5Label.Name = "dailyValid5Label";
            this.dailyValid5Label.Size = new System.Drawing.Size(106, 13);
            this.dailyValid5Label.TabIndex = 50;
            this.dailyValid5Label.Text = "Valid5/Limit5/Credit5";
            // dailyTime3MaskedTextBox
            this.dailyTime3MaskedTextBox.Location = new System.Drawing.Point(482, 26);
            this.dailyTime3MaskedTextBox.Mask = "00:00 - 00:00";
            this.dailyTime3MaskedTextBox.Name = "dailyTime3MaskedTextBox";
            this.dailyTime3MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.dailyTime3MaskedTextBox.TabIndex = 46;
            this.dailyTime3MaskedTextBox.Text = "00002359";
            // dailyValid4TextBox
            this.dailyValid4TextBox.Location = new System.Drawing.Point(561, 26);
            this.dailyValid4TextBox.Name = "dailyValid4TextBox";
            this.dailyValid4TextBox.Size = new System.Drawing.Size(26, 20);
            this.dailyValid4TextBox.TabIndex = 47;
            this.dailyValid4TextBox.Text = "0";
            // dailyTime2Label
            this.dailyTime2Label.AutoSize = true;
            this.dailyTime2Label.Location = new System.Drawing.Point(296, 10);
            this.dailyTime2Label.Name = "dailyTime2Label";
            this.dailyTime2Label.Size = new System.Drawing.Size(36, 13);
            this.dailyTime2Label.TabIndex = 45;
            this.dailyTime2Label.Text = "Time2";
            // dailyLimit4TextBox
            this.dailyLimit4TextBox.Location = new System.Drawing.Point(593, 26);
            this.dailyLimit4TextBox.Name = "dailyLimit4TextBox";
            this.dailyLimit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyLimit4TextBox.TabIndex = 48;
            this.dailyLimit4TextBox.Text = "255";
            // dailyCredit3TextBox
            this.dailyCredit3TextBox.Location = new System.Drawing.Point(446, 26);
            this.dailyCredit3TextBox.Name = "dailyCredit3TextBox";
            this.dailyCredit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyCredit3TextBox.TabIndex = 49;
            this.dailyCredit3TextBox.Text = "0";
            // dailyValid4Label
            this.dailyValid4Label.AutoSize = true;
            this.dailyValid4Label.Location = new System.Drawing.Point(557, 10);
            this.dailyValid4Label.Name = "dailyValid4Label";
            this.dailyValid4Label.Size = new System.Drawing.Size(106, 13);
            this.dailyValid4Label.TabIndex = 50;
            this.dailyValid4Label.Text = "Valid4/Limit4/Credit4";
            // dailyTime2MaskedTextBox
            this.dailyTime2MaskedTextBox.Location = new System.Drawing.Point(299, 26);
            this.dailyTime2MaskedTextBox.Mask = "00:00 - 00:00";
            this.dailyTime2MaskedTextBox.Name = "dailyTime2MaskedTextBox";
            this.dailyTime2MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.dailyTime2MaskedTextBox.TabIndex = 46;
            this.dailyTime2MaskedTextBox.Text = "00002359";
            // dailyValid3TextBox
            this.dailyValid3TextBox.Location = new System.Drawing.Point(378, 26);
            this.dailyValid3TextBox.Name = "dailyValid3TextBox";
            this.dailyValid3TextBox.Size = new System.Drawing.Size(26, 20);
            this.dailyValid3TextBox.TabIndex = 47;
            this.dailyValid3TextBox.Text = "0";
            // dailyTime1Label
            this.dailyTime1Label.AutoSize = true;
            this.dailyTime1Label.Location = new System.Drawing.Point(112, 10);
            this.dailyTime1Label.Name = "dailyTime1Label";
            this.dailyTime1Label.Size = new System.Drawing.Size(36, 13);
            this.dailyTime1Label.TabIndex = 43;
            this.dailyTime1Label.Text = "Time1";
            // dailyLimit3TextBox
            this.dailyLimit3TextBox.Location = new System.Drawing.Point(410, 26);
            this.dailyLimit3TextBox.Name = "dailyLimit3TextBox";
            this.dailyLimit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyLimit3TextBox.TabIndex = 48;
            this.dailyLimit3TextBox.Text = "255";
            // dailyCredit2TextBox
            this.dailyCredit2TextBox.Location = new System.Drawing.Point(263, 26);
            this.dailyCredit2TextBox.Name = "dailyCredit2TextBox";
            this.dailyCredit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyCredit2TextBox.TabIndex = 49;
            this.dailyCredit2TextBox.Text = "0";
            // dailyValid3Label
            this.dailyValid3Label.AutoSize = true;
            this.dailyValid3Label.Location = new System.Drawing.Point(374, 10);
            this.dailyValid3Label.Name = "dailyValid3Label";
            this.dailyValid3Label.Size = new System.Drawing.Size(106, 13);
            this.dailyValid3Label.TabIndex = 50;
            this.dailyValid3Label.Text = "Valid3/Limit3/Credit3";
            // dailyTime1MaskedTextBox
            this.dailyTime1MaskedTextBox.Location = new System.Drawing.Point(115, 26);
            this.dailyTime1MaskedTextBox.Mask = "00:00 - 00:00";
            this.dailyTime1MaskedTextBox.Name = "dailyTime1MaskedTextBox";
            this.dailyTime1MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.dailyTime1MaskedTextBox.TabIndex = 43;
            this.dailyTime1MaskedTextBox.Text = "00002359";
            // dailyValid2TextBox
            this.dailyValid2TextBox.Location = new System.Drawing.Point(195, 26);
            this.dailyValid2TextBox.Name = "dailyValid2TextBox";
            this.dailyValid2TextBox.Size = new System.Drawing.Size(26, 20);
            this.dailyValid2TextBox.TabIndex = 47;
            this.dailyValid2TextBox.Text = "0";
            // dailyCredit1TextBox
            this.dailyCredit1TextBox.Location = new System.Drawing.Point(79, 26);
            this.dailyCredit1TextBox.Name = "dailyCredit1TextBox";
            this.dailyCredit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyCredit1TextBox.TabIndex = 44;
            this.dailyCredit1TextBox.Text = "0";
            // dailyLimit2TextBox
            this.dailyLimit2TextBox.Location = new System.Drawing.Point(227, 26);
            this.dailyLimit2TextBox.Name = "dailyLimit2TextBox";
            this.dailyLimit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyLimit2TextBox.TabIndex = 48;
            this.dailyLimit2TextBox.Text = "255";
            // dailyValid1TextBox
            this.dailyValid1TextBox.Location = new System.Drawing.Point(11, 26);
            this.dailyValid1TextBox.Name = "dailyValid1TextBox";
            this.dailyValid1TextBox.Size = new System.Drawing.Size(26, 20);
            this.dailyValid1TextBox.TabIndex = 43;
            this.dailyValid1TextBox.Text = "0";
            // dailyValid2Label
            this.dailyValid2Label.AutoSize = true;
            this.dailyValid2Label.Location = new System.Drawing.Point(191, 10);
            this.dailyValid2Label.Name = "dailyValid2Label";
            this.dailyValid2Label.Size = new System.Drawing.Size(106, 13);
            this.dailyValid2Label.TabIndex = 50;
            this.dailyValid2Label.Text = "Valid2/Limit2/Credit2";
            // dailyLimit1TextBox
            this.dailyLimit1TextBox.Location = new System.Drawing.Point(43, 26);
            this.dailyLimit1TextBox.Name = "dailyLimit1TextBox";
            this.dailyLimit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyLimit1TextBox.TabIndex = 43;
            this.dailyLimit1TextBox.Text = "255";
            // dailyValid1Label
            this.dailyValid1Label.AutoSize = true;
            this.dailyValid1Label.Location = new System.Drawing.Point(7, 10);
            this.dailyValid1Label.Name = "dailyValid1Label";
            this.dailyValid1Label.Size = new System.Drawing.Size(106, 13);
            this.dailyValid1Label.TabIndex = 44;
            this.dailyValid1Label.Text = "Valid1/Limit1/Credit1";
            // dailyTitleLabel
            this.dailyTitleLabel.AutoSize = true;
            this.dailyTitleLabel.Location = new System.Drawing.Point(9, 492);
            this.dailyTitleLabel.Name = "dailyTitleLabel";
            this.dailyTitleLabel.Size = new System.Drawing.Size(100, 13);
            this.dailyTitleLabel.TabIndex = 40;
            this.dailyTitleLabel.Text = "Daily valid/opposite";
            // dailyValidTextBox
            this.dailyValidTextBox.Location = new System.Drawing.Point(12, 508);
            this.dailyValidTextBox.Name = "dailyValidTextBox";
            this.dailyValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyValidTextBox.TabIndex = 41;
            this.dailyValidTextBox.Text = "0";
            // dailyOppositeTextBox
            this.dailyOppositeTextBox.Location = new System.Drawing.Point(48, 508);
            this.dailyOppositeTextBox.Name = "dailyOppositeTextBox";
            this.dailyOppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.dailyOppositeTextBox.TabIndex = 42;
            this.dailyOppositeTextBox.Text = "0";


            // weeklyTabControl
            this.weeklyTabControl.Controls.Add(this.weekly1TabPage);
            this.weeklyTabControl.Controls.Add(this.weekly2TabPage);
            this.weeklyTabControl.Controls.Add(this.weekly3TabPage);
            this.weeklyTabControl.Location = new System.Drawing.Point(182, 292);
            this.weeklyTabControl.Name = "weeklyTabControl";
            this.weeklyTabControl.SelectedIndex = 0;
            this.weeklyTabControl.Size = new System.Drawing.Size(411, 238);
            this.weeklyTabControl.TabIndex = 43;
            // weekly1TabPage
            this.weekly1TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.weekly1TabPage.Controls.Add(this.weekly1InfoLabel);
            this.weekly1TabPage.Controls.Add(this.weekly1Time7Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Time4Label);
            this.weekly1TabPage.Controls.Add(this.weekly1OppositeTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time4MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1ValidTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit4TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1TitleLabel);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid4TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid1Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit4TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time7MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit1TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid4Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit7TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid1TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit1TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time1MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time1Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid7TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid2Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit2TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit7TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time3Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid2TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid7Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit2TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time3MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time6Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Time2MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time2Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Time6MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit3TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid3Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit6TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit3TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid3TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid6TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid5Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit5TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Limit6TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid5TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Credit5TextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Valid6Label);
            this.weekly1TabPage.Controls.Add(this.weekly1Time5MaskedTextBox);
            this.weekly1TabPage.Controls.Add(this.weekly1Time5Label);
            this.weekly1TabPage.Location = new System.Drawing.Point(4, 22);
            this.weekly1TabPage.Name = "weekly1TabPage";
            this.weekly1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.weekly1TabPage.Size = new System.Drawing.Size(403, 212);
            this.weekly1TabPage.TabIndex = 0;
            this.weekly1TabPage.Text = "Weekly1";
            this.weekly1TabPage.UseVisualStyleBackColor = true;
            // weekly1InfoLabel
            this.weekly1InfoLabel.AutoSize = true;
            this.weekly1InfoLabel.Location = new System.Drawing.Point(221, 5);
            this.weekly1InfoLabel.Name = "weekly1InfoLabel";
            this.weekly1InfoLabel.Size = new System.Drawing.Size(166, 13);
            this.weekly1InfoLabel.TabIndex = 90;
            this.weekly1InfoLabel.Text = "Time1=Sunday, Time2=Monday...";
            // weekly1Time7Label
            this.weekly1Time7Label.AutoSize = true;
            this.weekly1Time7Label.Location = new System.Drawing.Point(314, 127);
            this.weekly1Time7Label.Name = "weekly1Time7Label";
            this.weekly1Time7Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time7Label.TabIndex = 127;
            this.weekly1Time7Label.Text = "Time7";
            // weekly1Time4Label
            this.weekly1Time4Label.AutoSize = true;
            this.weekly1Time4Label.Location = new System.Drawing.Point(116, 166);
            this.weekly1Time4Label.Name = "weekly1Time4Label";
            this.weekly1Time4Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time4Label.TabIndex = 109;
            this.weekly1Time4Label.Text = "Time4";
            // weekly1OppositeTextBox
            this.weekly1OppositeTextBox.Location = new System.Drawing.Point(50, 21);
            this.weekly1OppositeTextBox.Name = "weekly1OppositeTextBox";
            this.weekly1OppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1OppositeTextBox.TabIndex = 89;
            this.weekly1OppositeTextBox.Text = "0";
            // weekly1Time4MaskedTextBox
            this.weekly1Time4MaskedTextBox.Location = new System.Drawing.Point(119, 182);
            this.weekly1Time4MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time4MaskedTextBox.Name = "weekly1Time4MaskedTextBox";
            this.weekly1Time4MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time4MaskedTextBox.TabIndex = 110;
            this.weekly1Time4MaskedTextBox.Text = "00002359";
            // weekly1ValidTextBox
            this.weekly1ValidTextBox.Location = new System.Drawing.Point(14, 21);
            this.weekly1ValidTextBox.Name = "weekly1ValidTextBox";
            this.weekly1ValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1ValidTextBox.TabIndex = 88;
            this.weekly1ValidTextBox.Text = "0";
            // weekly1Credit4TextBox
            this.weekly1Credit4TextBox.Location = new System.Drawing.Point(83, 182);
            this.weekly1Credit4TextBox.Name = "weekly1Credit4TextBox";
            this.weekly1Credit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit4TextBox.TabIndex = 113;
            this.weekly1Credit4TextBox.Text = "0";
            // weekly1TitleLabel
            this.weekly1TitleLabel.AutoSize = true;
            this.weekly1TitleLabel.Location = new System.Drawing.Point(11, 5);
            this.weekly1TitleLabel.Name = "weekly1TitleLabel";
            this.weekly1TitleLabel.Size = new System.Drawing.Size(113, 13);
            this.weekly1TitleLabel.TabIndex = 87;
            this.weekly1TitleLabel.Text = "Weekly valid/opposite";
            // weekly1Valid4TextBox
            this.weekly1Valid4TextBox.Location = new System.Drawing.Point(15, 182);
            this.weekly1Valid4TextBox.Name = "weekly1Valid4TextBox";
            this.weekly1Valid4TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid4TextBox.TabIndex = 111;
            this.weekly1Valid4TextBox.Text = "0";
            // weekly1Valid1Label
            this.weekly1Valid1Label.AutoSize = true;
            this.weekly1Valid1Label.Location = new System.Drawing.Point(11, 49);
            this.weekly1Valid1Label.Name = "weekly1Valid1Label";
            this.weekly1Valid1Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid1Label.TabIndex = 96;
            this.weekly1Valid1Label.Text = "Valid1/Limit1/Credit1";
            // weekly1Limit4TextBox
            this.weekly1Limit4TextBox.Location = new System.Drawing.Point(47, 182);
            this.weekly1Limit4TextBox.Name = "weekly1Limit4TextBox";
            this.weekly1Limit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit4TextBox.TabIndex = 112;
            this.weekly1Limit4TextBox.Text = "255";
            // weekly1Time7MaskedTextBox
            this.weekly1Time7MaskedTextBox.Location = new System.Drawing.Point(317, 143);
            this.weekly1Time7MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time7MaskedTextBox.Name = "weekly1Time7MaskedTextBox";
            this.weekly1Time7MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time7MaskedTextBox.TabIndex = 128;
            this.weekly1Time7MaskedTextBox.Text = "00002359";
            // weekly1Limit1TextBox
            this.weekly1Limit1TextBox.Location = new System.Drawing.Point(46, 65);
            this.weekly1Limit1TextBox.Name = "weekly1Limit1TextBox";
            this.weekly1Limit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit1TextBox.TabIndex = 94;
            this.weekly1Limit1TextBox.Text = "255";
            // weekly1Valid4Label
            this.weekly1Valid4Label.AutoSize = true;
            this.weekly1Valid4Label.Location = new System.Drawing.Point(11, 166);
            this.weekly1Valid4Label.Name = "weekly1Valid4Label";
            this.weekly1Valid4Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid4Label.TabIndex = 114;
            this.weekly1Valid4Label.Text = "Valid4/Limit4/Credit4";
            // weekly1Credit7TextBox
            this.weekly1Credit7TextBox.Location = new System.Drawing.Point(281, 143);
            this.weekly1Credit7TextBox.Name = "weekly1Credit7TextBox";
            this.weekly1Credit7TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit7TextBox.TabIndex = 131;
            this.weekly1Credit7TextBox.Text = "0";
            // weekly1Valid1TextBox
            this.weekly1Valid1TextBox.Location = new System.Drawing.Point(14, 65);
            this.weekly1Valid1TextBox.Name = "weekly1Valid1TextBox";
            this.weekly1Valid1TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid1TextBox.TabIndex = 93;
            this.weekly1Valid1TextBox.Text = "0";
            // weekly1Credit1TextBox
            this.weekly1Credit1TextBox.Location = new System.Drawing.Point(82, 65);
            this.weekly1Credit1TextBox.Name = "weekly1Credit1TextBox";
            this.weekly1Credit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit1TextBox.TabIndex = 95;
            this.weekly1Credit1TextBox.Text = "0";
            // weekly1Time1MaskedTextBox
            this.weekly1Time1MaskedTextBox.Location = new System.Drawing.Point(118, 65);
            this.weekly1Time1MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time1MaskedTextBox.Name = "weekly1Time1MaskedTextBox";
            this.weekly1Time1MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time1MaskedTextBox.TabIndex = 92;
            this.weekly1Time1MaskedTextBox.Text = "00002359";
            // weekly1Time1Label
            this.weekly1Time1Label.AutoSize = true;
            this.weekly1Time1Label.Location = new System.Drawing.Point(115, 49);
            this.weekly1Time1Label.Name = "weekly1Time1Label";
            this.weekly1Time1Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time1Label.TabIndex = 91;
            this.weekly1Time1Label.Text = "Time1";
            // weekly1Valid7TextBox
            this.weekly1Valid7TextBox.Location = new System.Drawing.Point(213, 143);
            this.weekly1Valid7TextBox.Name = "weekly1Valid7TextBox";
            this.weekly1Valid7TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid7TextBox.TabIndex = 129;
            this.weekly1Valid7TextBox.Text = "0";
            // weekly1Valid2Label
            this.weekly1Valid2Label.AutoSize = true;
            this.weekly1Valid2Label.Location = new System.Drawing.Point(11, 88);
            this.weekly1Valid2Label.Name = "weekly1Valid2Label";
            this.weekly1Valid2Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid2Label.TabIndex = 102;
            this.weekly1Valid2Label.Text = "Valid2/Limit2/Credit2";
            // weekly1Limit2TextBox
            this.weekly1Limit2TextBox.Location = new System.Drawing.Point(47, 104);
            this.weekly1Limit2TextBox.Name = "weekly1Limit2TextBox";
            this.weekly1Limit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit2TextBox.TabIndex = 100;
            this.weekly1Limit2TextBox.Text = "255";
            // weekly1Limit7TextBox
            this.weekly1Limit7TextBox.Location = new System.Drawing.Point(245, 143);
            this.weekly1Limit7TextBox.Name = "weekly1Limit7TextBox";
            this.weekly1Limit7TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit7TextBox.TabIndex = 130;
            this.weekly1Limit7TextBox.Text = "255";
            // weekly1Time3Label
            this.weekly1Time3Label.AutoSize = true;
            this.weekly1Time3Label.Location = new System.Drawing.Point(116, 127);
            this.weekly1Time3Label.Name = "weekly1Time3Label";
            this.weekly1Time3Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time3Label.TabIndex = 103;
            this.weekly1Time3Label.Text = "Time3";
            // weekly1Valid2TextBox
            this.weekly1Valid2TextBox.Location = new System.Drawing.Point(15, 104);
            this.weekly1Valid2TextBox.Name = "weekly1Valid2TextBox";
            this.weekly1Valid2TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid2TextBox.TabIndex = 99;
            this.weekly1Valid2TextBox.Text = "0";
            // weekly1Valid7Label
            this.weekly1Valid7Label.AutoSize = true;
            this.weekly1Valid7Label.Location = new System.Drawing.Point(209, 127);
            this.weekly1Valid7Label.Name = "weekly1Valid7Label";
            this.weekly1Valid7Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid7Label.TabIndex = 132;
            this.weekly1Valid7Label.Text = "Valid7/Limit7/Credit7";
            // weekly1Credit2TextBox
            this.weekly1Credit2TextBox.Location = new System.Drawing.Point(83, 104);
            this.weekly1Credit2TextBox.Name = "weekly1Credit2TextBox";
            this.weekly1Credit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit2TextBox.TabIndex = 101;
            this.weekly1Credit2TextBox.Text = "0";
            // weekly1Time3MaskedTextBox
            this.weekly1Time3MaskedTextBox.Location = new System.Drawing.Point(119, 143);
            this.weekly1Time3MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time3MaskedTextBox.Name = "weekly1Time3MaskedTextBox";
            this.weekly1Time3MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time3MaskedTextBox.TabIndex = 104;
            this.weekly1Time3MaskedTextBox.Text = "00002359";
            // weekly1Time6Label
            this.weekly1Time6Label.AutoSize = true;
            this.weekly1Time6Label.Location = new System.Drawing.Point(314, 88);
            this.weekly1Time6Label.Name = "weekly1Time6Label";
            this.weekly1Time6Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time6Label.TabIndex = 121;
            this.weekly1Time6Label.Text = "Time6";
            // weekly1Time2MaskedTextBox
            this.weekly1Time2MaskedTextBox.Location = new System.Drawing.Point(119, 104);
            this.weekly1Time2MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time2MaskedTextBox.Name = "weekly1Time2MaskedTextBox";
            this.weekly1Time2MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time2MaskedTextBox.TabIndex = 98;
            this.weekly1Time2MaskedTextBox.Text = "00002359";
            // weekly1Time2Label
            this.weekly1Time2Label.AutoSize = true;
            this.weekly1Time2Label.Location = new System.Drawing.Point(116, 88);
            this.weekly1Time2Label.Name = "weekly1Time2Label";
            this.weekly1Time2Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time2Label.TabIndex = 97;
            this.weekly1Time2Label.Text = "Time2";
            // weekly1Time6MaskedTextBox
            this.weekly1Time6MaskedTextBox.Location = new System.Drawing.Point(317, 104);
            this.weekly1Time6MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time6MaskedTextBox.Name = "weekly1Time6MaskedTextBox";
            this.weekly1Time6MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time6MaskedTextBox.TabIndex = 122;
            this.weekly1Time6MaskedTextBox.Text = "00002359";
            // weekly1Credit3TextBox
            this.weekly1Credit3TextBox.Location = new System.Drawing.Point(83, 143);
            this.weekly1Credit3TextBox.Name = "weekly1Credit3TextBox";
            this.weekly1Credit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit3TextBox.TabIndex = 107;
            this.weekly1Credit3TextBox.Text = "0";
            // weekly1Valid3Label
            this.weekly1Valid3Label.AutoSize = true;
            this.weekly1Valid3Label.Location = new System.Drawing.Point(11, 127);
            this.weekly1Valid3Label.Name = "weekly1Valid3Label";
            this.weekly1Valid3Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid3Label.TabIndex = 108;
            this.weekly1Valid3Label.Text = "Valid3/Limit3/Credit3";
            // weekly1Credit6TextBox
            this.weekly1Credit6TextBox.Location = new System.Drawing.Point(281, 104);
            this.weekly1Credit6TextBox.Name = "weekly1Credit6TextBox";
            this.weekly1Credit6TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit6TextBox.TabIndex = 125;
            this.weekly1Credit6TextBox.Text = "0";
            // weekly1Limit3TextBox
            this.weekly1Limit3TextBox.Location = new System.Drawing.Point(47, 143);
            this.weekly1Limit3TextBox.Name = "weekly1Limit3TextBox";
            this.weekly1Limit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit3TextBox.TabIndex = 106;
            this.weekly1Limit3TextBox.Text = "255";
            // weekly1Valid3TextBox
            this.weekly1Valid3TextBox.Location = new System.Drawing.Point(15, 143);
            this.weekly1Valid3TextBox.Name = "weekly1Valid3TextBox";
            this.weekly1Valid3TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid3TextBox.TabIndex = 105;
            this.weekly1Valid3TextBox.Text = "0";
            // weekly1Valid6TextBox
            this.weekly1Valid6TextBox.Location = new System.Drawing.Point(213, 104);
            this.weekly1Valid6TextBox.Name = "weekly1Valid6TextBox";
            this.weekly1Valid6TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid6TextBox.TabIndex = 123;
            this.weekly1Valid6TextBox.Text = "0";
            // weekly1Valid5Label
            this.weekly1Valid5Label.AutoSize = true;
            this.weekly1Valid5Label.Location = new System.Drawing.Point(209, 49);
            this.weekly1Valid5Label.Name = "weekly1Valid5Label";
            this.weekly1Valid5Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid5Label.TabIndex = 120;
            this.weekly1Valid5Label.Text = "Valid5/Limit5/Credit5";
            // weekly1Limit5TextBox
            this.weekly1Limit5TextBox.Location = new System.Drawing.Point(245, 65);
            this.weekly1Limit5TextBox.Name = "weekly1Limit5TextBox";
            this.weekly1Limit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit5TextBox.TabIndex = 118;
            this.weekly1Limit5TextBox.Text = "255";
            // weekly1Limit6TextBox
            this.weekly1Limit6TextBox.Location = new System.Drawing.Point(245, 104);
            this.weekly1Limit6TextBox.Name = "weekly1Limit6TextBox";
            this.weekly1Limit6TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Limit6TextBox.TabIndex = 124;
            this.weekly1Limit6TextBox.Text = "255";
            // weekly1Valid5TextBox
            this.weekly1Valid5TextBox.Location = new System.Drawing.Point(213, 65);
            this.weekly1Valid5TextBox.Name = "weekly1Valid5TextBox";
            this.weekly1Valid5TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly1Valid5TextBox.TabIndex = 117;
            this.weekly1Valid5TextBox.Text = "0";
            // weekly1Credit5TextBox
            this.weekly1Credit5TextBox.Location = new System.Drawing.Point(281, 65);
            this.weekly1Credit5TextBox.Name = "weekly1Credit5TextBox";
            this.weekly1Credit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly1Credit5TextBox.TabIndex = 119;
            this.weekly1Credit5TextBox.Text = "0";
            // weekly1Valid6Label
            this.weekly1Valid6Label.AutoSize = true;
            this.weekly1Valid6Label.Location = new System.Drawing.Point(209, 88);
            this.weekly1Valid6Label.Name = "weekly1Valid6Label";
            this.weekly1Valid6Label.Size = new System.Drawing.Size(106, 13);
            this.weekly1Valid6Label.TabIndex = 126;
            this.weekly1Valid6Label.Text = "Valid6/Limit6/Credit6";
            // weekly1Time5MaskedTextBox
            this.weekly1Time5MaskedTextBox.Location = new System.Drawing.Point(317, 65);
            this.weekly1Time5MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly1Time5MaskedTextBox.Name = "weekly1Time5MaskedTextBox";
            this.weekly1Time5MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly1Time5MaskedTextBox.TabIndex = 116;
            this.weekly1Time5MaskedTextBox.Text = "00002359";
            // weekly1Time5Label
            this.weekly1Time5Label.AutoSize = true;
            this.weekly1Time5Label.Location = new System.Drawing.Point(314, 49);
            this.weekly1Time5Label.Name = "weekly1Time5Label";
            this.weekly1Time5Label.Size = new System.Drawing.Size(36, 13);
            this.weekly1Time5Label.TabIndex = 115;
            this.weekly1Time5Label.Text = "Time5";


            // weekly2TabPage
            this.weekly2TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.weekly2TabPage.Controls.Add(this.weekly2InfoLabel);
            this.weekly2TabPage.Controls.Add(this.weekly2Time7Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Time4Label);
            this.weekly2TabPage.Controls.Add(this.weekly2OppositeTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time4MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2ValidTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit4TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2TitleLabel);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid4TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid1Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit4TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time7MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit1TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid4Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit7TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid1TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit1TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time1MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time1Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid7TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid2Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit2TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit7TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time3Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid2TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid7Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit2TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time3MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time6Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Time2MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time2Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Time6MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit3TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid3Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit6TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit3TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid3TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid6TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid5Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit5TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Limit6TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid5TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Credit5TextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Valid6Label);
            this.weekly2TabPage.Controls.Add(this.weekly2Time5MaskedTextBox);
            this.weekly2TabPage.Controls.Add(this.weekly2Time5Label);
            this.weekly2TabPage.Location = new System.Drawing.Point(4, 22);
            this.weekly2TabPage.Name = "weekly2TabPage";
            this.weekly2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.weekly2TabPage.Size = new System.Drawing.Size(403, 212);
            this.weekly2TabPage.TabIndex = 1;
            this.weekly2TabPage.Text = "Weekly2";
            this.weekly2TabPage.UseVisualStyleBackColor = true;
            // weekly2InfoLabel
            this.weekly2InfoLabel.AutoSize = true;
            this.weekly2InfoLabel.Location = new System.Drawing.Point(221, 5);
            this.weekly2InfoLabel.Name = "weekly2InfoLabel";
            this.weekly2InfoLabel.Size = new System.Drawing.Size(166, 13);
            this.weekly2InfoLabel.TabIndex = 90;
            this.weekly2InfoLabel.Text = "Time1=Sunday, Time2=Monday...";
            // weekly2Time7Label
            this.weekly2Time7Label.AutoSize = true;
            this.weekly2Time7Label.Location = new System.Drawing.Point(314, 127);
            this.weekly2Time7Label.Name = "weekly2Time7Label";
            this.weekly2Time7Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time7Label.TabIndex = 127;
            this.weekly2Time7Label.Text = "Time7";
            // weekly2Time4Label
            this.weekly2Time4Label.AutoSize = true;
            this.weekly2Time4Label.Location = new System.Drawing.Point(116, 166);
            this.weekly2Time4Label.Name = "weekly2Time4Label";
            this.weekly2Time4Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time4Label.TabIndex = 109;
            this.weekly2Time4Label.Text = "Time4";
            // weekly2OppositeTextBox
            this.weekly2OppositeTextBox.Location = new System.Drawing.Point(50, 21);
            this.weekly2OppositeTextBox.Name = "weekly2OppositeTextBox";
            this.weekly2OppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2OppositeTextBox.TabIndex = 89;
            this.weekly2OppositeTextBox.Text = "0";
            // weekly2Time4MaskedTextBox
            this.weekly2Time4MaskedTextBox.Location = new System.Drawing.Point(119, 182);
            this.weekly2Time4MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time4MaskedTextBox.Name = "weekly2Time4MaskedTextBox";
            this.weekly2Time4MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time4MaskedTextBox.TabIndex = 110;
            this.weekly2Time4MaskedTextBox.Text = "00002359";
            // weekly2ValidTextBox
            this.weekly2ValidTextBox.Location = new System.Drawing.Point(14, 21);
            this.weekly2ValidTextBox.Name = "weekly2ValidTextBox";
            this.weekly2ValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2ValidTextBox.TabIndex = 88;
            this.weekly2ValidTextBox.Text = "0";
            // weekly2Credit4TextBox
            this.weekly2Credit4TextBox.Location = new System.Drawing.Point(83, 182);
            this.weekly2Credit4TextBox.Name = "weekly2Credit4TextBox";
            this.weekly2Credit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit4TextBox.TabIndex = 113;
            this.weekly2Credit4TextBox.Text = "0";
            // weekly2TitleLabel
            this.weekly2TitleLabel.AutoSize = true;
            this.weekly2TitleLabel.Location = new System.Drawing.Point(11, 5);
            this.weekly2TitleLabel.Name = "weekly2TitleLabel";
            this.weekly2TitleLabel.Size = new System.Drawing.Size(113, 13);
            this.weekly2TitleLabel.TabIndex = 87;
            this.weekly2TitleLabel.Text = "Weekly valid/opposite";
            // weekly2Valid4TextBox
            this.weekly2Valid4TextBox.Location = new System.Drawing.Point(15, 182);
            this.weekly2Valid4TextBox.Name = "weekly2Valid4TextBox";
            this.weekly2Valid4TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid4TextBox.TabIndex = 111;
            this.weekly2Valid4TextBox.Text = "0";
            // weekly2Valid1Label
            this.weekly2Valid1Label.AutoSize = true;
            this.weekly2Valid1Label.Location = new System.Drawing.Point(11, 49);
            this.weekly2Valid1Label.Name = "weekly2Valid1Label";
            this.weekly2Valid1Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid1Label.TabIndex = 96;
            this.weekly2Valid1Label.Text = "Valid1/Limit1/Credit1";
            // weekly2Limit4TextBox
            this.weekly2Limit4TextBox.Location = new System.Drawing.Point(47, 182);
            this.weekly2Limit4TextBox.Name = "weekly2Limit4TextBox";
            this.weekly2Limit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit4TextBox.TabIndex = 112;
            this.weekly2Limit4TextBox.Text = "255";
            // weekly2Time7MaskedTextBox
            this.weekly2Time7MaskedTextBox.Location = new System.Drawing.Point(317, 143);
            this.weekly2Time7MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time7MaskedTextBox.Name = "weekly2Time7MaskedTextBox";
            this.weekly2Time7MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time7MaskedTextBox.TabIndex = 128;
            this.weekly2Time7MaskedTextBox.Text = "00002359";
            // weekly2Limit1TextBox
            this.weekly2Limit1TextBox.Location = new System.Drawing.Point(46, 65);
            this.weekly2Limit1TextBox.Name = "weekly2Limit1TextBox";
            this.weekly2Limit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit1TextBox.TabIndex = 94;
            this.weekly2Limit1TextBox.Text = "255";
            // weekly2Valid4Label
            this.weekly2Valid4Label.AutoSize = true;
            this.weekly2Valid4Label.Location = new System.Drawing.Point(11, 166);
            this.weekly2Valid4Label.Name = "weekly2Valid4Label";
            this.weekly2Valid4Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid4Label.TabIndex = 114;
            this.weekly2Valid4Label.Text = "Valid4/Limit4/Credit4";
            // weekly2Credit7TextBox
            this.weekly2Credit7TextBox.Location = new System.Drawing.Point(281, 143);
            this.weekly2Credit7TextBox.Name = "weekly2Credit7TextBox";
            this.weekly2Credit7TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit7TextBox.TabIndex = 131;
            this.weekly2Credit7TextBox.Text = "0";
            // weekly2Valid1TextBox
            this.weekly2Valid1TextBox.Location = new System.Drawing.Point(14, 65);
            this.weekly2Valid1TextBox.Name = "weekly2Valid1TextBox";
            this.weekly2Valid1TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid1TextBox.TabIndex = 93;
            this.weekly2Valid1TextBox.Text = "0";
            // weekly2Credit1TextBox
            this.weekly2Credit1TextBox.Location = new System.Drawing.Point(82, 65);
            this.weekly2Credit1TextBox.Name = "weekly2Credit1TextBox";
            this.weekly2Credit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit1TextBox.TabIndex = 95;
            this.weekly2Credit1TextBox.Text = "0";
            // weekly2Time1MaskedTextBox
            this.weekly2Time1MaskedTextBox.Location = new System.Drawing.Point(118, 65);
            this.weekly2Time1MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time1MaskedTextBox.Name = "weekly2Time1MaskedTextBox";
            this.weekly2Time1MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time1MaskedTextBox.TabIndex = 92;
            this.weekly2Time1MaskedTextBox.Text = "00002359";
            // weekly2Time1Label
            this.weekly2Time1Label.AutoSize = true;
            this.weekly2Time1Label.Location = new System.Drawing.Point(115, 49);
            this.weekly2Time1Label.Name = "weekly2Time1Label";
            this.weekly2Time1Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time1Label.TabIndex = 91;
            this.weekly2Time1Label.Text = "Time1";
            // weekly2Valid7TextBox
            this.weekly2Valid7TextBox.Location = new System.Drawing.Point(213, 143);
            this.weekly2Valid7TextBox.Name = "weekly2Valid7TextBox";
            this.weekly2Valid7TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid7TextBox.TabIndex = 129;
            this.weekly2Valid7TextBox.Text = "0";
            // weekly2Valid2Label
            this.weekly2Valid2Label.AutoSize = true;
            this.weekly2Valid2Label.Location = new System.Drawing.Point(11, 88);
            this.weekly2Valid2Label.Name = "weekly2Valid2Label";
            this.weekly2Valid2Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid2Label.TabIndex = 102;
            this.weekly2Valid2Label.Text = "Valid2/Limit2/Credit2";
            // weekly2Limit2TextBox
            this.weekly2Limit2TextBox.Location = new System.Drawing.Point(47, 104);
            this.weekly2Limit2TextBox.Name = "weekly2Limit2TextBox";
            this.weekly2Limit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit2TextBox.TabIndex = 100;
            this.weekly2Limit2TextBox.Text = "255";
            // weekly2Limit7TextBox
            this.weekly2Limit7TextBox.Location = new System.Drawing.Point(245, 143);
            this.weekly2Limit7TextBox.Name = "weekly2Limit7TextBox";
            this.weekly2Limit7TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit7TextBox.TabIndex = 130;
            this.weekly2Limit7TextBox.Text = "255";
            // weekly2Time3Label
            this.weekly2Time3Label.AutoSize = true;
            this.weekly2Time3Label.Location = new System.Drawing.Point(116, 127);
            this.weekly2Time3Label.Name = "weekly2Time3Label";
            this.weekly2Time3Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time3Label.TabIndex = 103;
            this.weekly2Time3Label.Text = "Time3";
            // weekly2Valid2TextBox
            this.weekly2Valid2TextBox.Location = new System.Drawing.Point(15, 104);
            this.weekly2Valid2TextBox.Name = "weekly2Valid2TextBox";
            this.weekly2Valid2TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid2TextBox.TabIndex = 99;
            this.weekly2Valid2TextBox.Text = "0";
            // weekly2Valid7Label
            this.weekly2Valid7Label.AutoSize = true;
            this.weekly2Valid7Label.Location = new System.Drawing.Point(209, 127);
            this.weekly2Valid7Label.Name = "weekly2Valid7Label";
            this.weekly2Valid7Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid7Label.TabIndex = 132;
            this.weekly2Valid7Label.Text = "Valid7/Limit7/Credit7";
            // weekly2Credit2TextBox
            this.weekly2Credit2TextBox.Location = new System.Drawing.Point(83, 104);
            this.weekly2Credit2TextBox.Name = "weekly2Credit2TextBox";
            this.weekly2Credit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit2TextBox.TabIndex = 101;
            this.weekly2Credit2TextBox.Text = "0";
            // weekly2Time3MaskedTextBox
            this.weekly2Time3MaskedTextBox.Location = new System.Drawing.Point(119, 143);
            this.weekly2Time3MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time3MaskedTextBox.Name = "weekly2Time3MaskedTextBox";
            this.weekly2Time3MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time3MaskedTextBox.TabIndex = 104;
            this.weekly2Time3MaskedTextBox.Text = "00002359";
            // weekly2Time6Label
            this.weekly2Time6Label.AutoSize = true;
            this.weekly2Time6Label.Location = new System.Drawing.Point(314, 88);
            this.weekly2Time6Label.Name = "weekly2Time6Label";
            this.weekly2Time6Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time6Label.TabIndex = 121;
            this.weekly2Time6Label.Text = "Time6";
            // weekly2Time2MaskedTextBox
            this.weekly2Time2MaskedTextBox.Location = new System.Drawing.Point(119, 104);
            this.weekly2Time2MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time2MaskedTextBox.Name = "weekly2Time2MaskedTextBox";
            this.weekly2Time2MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time2MaskedTextBox.TabIndex = 98;
            this.weekly2Time2MaskedTextBox.Text = "00002359";
            // weekly2Time2Label
            this.weekly2Time2Label.AutoSize = true;
            this.weekly2Time2Label.Location = new System.Drawing.Point(116, 88);
            this.weekly2Time2Label.Name = "weekly2Time2Label";
            this.weekly2Time2Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time2Label.TabIndex = 97;
            this.weekly2Time2Label.Text = "Time2";
            // weekly2Time6MaskedTextBox
            this.weekly2Time6MaskedTextBox.Location = new System.Drawing.Point(317, 104);
            this.weekly2Time6MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time6MaskedTextBox.Name = "weekly2Time6MaskedTextBox";
            this.weekly2Time6MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time6MaskedTextBox.TabIndex = 122;
            this.weekly2Time6MaskedTextBox.Text = "00002359";
            // weekly2Credit3TextBox
            this.weekly2Credit3TextBox.Location = new System.Drawing.Point(83, 143);
            this.weekly2Credit3TextBox.Name = "weekly2Credit3TextBox";
            this.weekly2Credit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit3TextBox.TabIndex = 107;
            this.weekly2Credit3TextBox.Text = "0";
            // weekly2Valid3Label
            this.weekly2Valid3Label.AutoSize = true;
            this.weekly2Valid3Label.Location = new System.Drawing.Point(11, 127);
            this.weekly2Valid3Label.Name = "weekly2Valid3Label";
            this.weekly2Valid3Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid3Label.TabIndex = 108;
            this.weekly2Valid3Label.Text = "Valid3/Limit3/Credit3";
            // weekly2Credit6TextBox
            this.weekly2Credit6TextBox.Location = new System.Drawing.Point(281, 104);
            this.weekly2Credit6TextBox.Name = "weekly2Credit6TextBox";
            this.weekly2Credit6TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit6TextBox.TabIndex = 125;
            this.weekly2Credit6TextBox.Text = "0";
            // weekly2Limit3TextBox
            this.weekly2Limit3TextBox.Location = new System.Drawing.Point(47, 143);
            this.weekly2Limit3TextBox.Name = "weekly2Limit3TextBox";
            this.weekly2Limit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit3TextBox.TabIndex = 106;
            this.weekly2Limit3TextBox.Text = "255";
            // weekly2Valid3TextBox
            this.weekly2Valid3TextBox.Location = new System.Drawing.Point(15, 143);
            this.weekly2Valid3TextBox.Name = "weekly2Valid3TextBox";
            this.weekly2Valid3TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid3TextBox.TabIndex = 105;
            this.weekly2Valid3TextBox.Text = "0";
            // weekly2Valid6TextBox
            this.weekly2Valid6TextBox.Location = new System.Drawing.Point(213, 104);
            this.weekly2Valid6TextBox.Name = "weekly2Valid6TextBox";
            this.weekly2Valid6TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid6TextBox.TabIndex = 123;
            this.weekly2Valid6TextBox.Text = "0";
            // weekly2Valid5Label
            this.weekly2Valid5Label.AutoSize = true;
            this.weekly2Valid5Label.Location = new System.Drawing.Point(209, 49);
            this.weekly2Valid5Label.Name = "weekly2Valid5Label";
            this.weekly2Valid5Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid5Label.TabIndex = 120;
            this.weekly2Valid5Label.Text = "Valid5/Limit5/Credit5";
            // weekly2Limit5TextBox
            this.weekly2Limit5TextBox.Location = new System.Drawing.Point(245, 65);
            this.weekly2Limit5TextBox.Name = "weekly2Limit5TextBox";
            this.weekly2Limit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit5TextBox.TabIndex = 118;
            this.weekly2Limit5TextBox.Text = "255";
            // weekly2Limit6TextBox
            this.weekly2Limit6TextBox.Location = new System.Drawing.Point(245, 104);
            this.weekly2Limit6TextBox.Name = "weekly2Limit6TextBox";
            this.weekly2Limit6TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Limit6TextBox.TabIndex = 124;
            this.weekly2Limit6TextBox.Text = "255";
            // weekly2Valid5TextBox
            this.weekly2Valid5TextBox.Location = new System.Drawing.Point(213, 65);
            this.weekly2Valid5TextBox.Name = "weekly2Valid5TextBox";
            this.weekly2Valid5TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly2Valid5TextBox.TabIndex = 117;
            this.weekly2Valid5TextBox.Text = "0";
            // weekly2Credit5TextBox
            this.weekly2Credit5TextBox.Location = new System.Drawing.Point(281, 65);
            this.weekly2Credit5TextBox.Name = "weekly2Credit5TextBox";
            this.weekly2Credit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly2Credit5TextBox.TabIndex = 119;
            this.weekly2Credit5TextBox.Text = "0";
            // weekly2Valid6Label
            this.weekly2Valid6Label.AutoSize = true;
            this.weekly2Valid6Label.Location = new System.Drawing.Point(209, 88);
            this.weekly2Valid6Label.Name = "weekly2Valid6Label";
            this.weekly2Valid6Label.Size = new System.Drawing.Size(106, 13);
            this.weekly2Valid6Label.TabIndex = 126;
            this.weekly2Valid6Label.Text = "Valid6/Limit6/Credit6";
            // weekly2Time5MaskedTextBox
            this.weekly2Time5MaskedTextBox.Location = new System.Drawing.Point(317, 65);
            this.weekly2Time5MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly2Time5MaskedTextBox.Name = "weekly2Time5MaskedTextBox";
            this.weekly2Time5MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly2Time5MaskedTextBox.TabIndex = 116;
            this.weekly2Time5MaskedTextBox.Text = "00002359";
            // weekly2Time5Label
            this.weekly2Time5Label.AutoSize = true;
            this.weekly2Time5Label.Location = new System.Drawing.Point(314, 49);
            this.weekly2Time5Label.Name = "weekly2Time5Label";
            this.weekly2Time5Label.Size = new System.Drawing.Size(36, 13);
            this.weekly2Time5Label.TabIndex = 115;
            this.weekly2Time5Label.Text = "Time5";


            // weekly3TabPage
            this.weekly3TabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.weekly3TabPage.Controls.Add(this.weekly3InfoLabel);
            this.weekly3TabPage.Controls.Add(this.weekly3Time7Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Time4Label);
            this.weekly3TabPage.Controls.Add(this.weekly3OppositeTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time4MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3ValidTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit4TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3TitleLabel);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid4TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid1Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit4TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time7MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit1TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid4Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit7TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid1TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit1TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time1MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time1Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid7TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid2Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit2TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit7TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time3Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid2TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid7Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit2TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time3MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time6Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Time2MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time2Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Time6MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit3TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid3Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit6TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit3TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid3TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid6TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid5Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit5TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Limit6TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid5TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Credit5TextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Valid6Label);
            this.weekly3TabPage.Controls.Add(this.weekly3Time5MaskedTextBox);
            this.weekly3TabPage.Controls.Add(this.weekly3Time5Label);
            this.weekly3TabPage.Location = new System.Drawing.Point(4, 22);
            this.weekly3TabPage.Name = "weekly3TabPage";
            this.weekly3TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.weekly3TabPage.Size = new System.Drawing.Size(403, 212);
            this.weekly3TabPage.TabIndex = 2;
            this.weekly3TabPage.Text = "Weekly3";
            this.weekly3TabPage.UseVisualStyleBackColor = true;
            // weekly3InfoLabel
            this.weekly3InfoLabel.AutoSize = true;
            this.weekly3InfoLabel.Location = new System.Drawing.Point(221, 5);
            this.weekly3InfoLabel.Name = "weekly3InfoLabel";
            this.weekly3InfoLabel.Size = new System.Drawing.Size(166, 13);
            this.weekly3InfoLabel.TabIndex = 4;
            this.weekly3InfoLabel.Text = "Time1=Sunday, Time2=Monday...";
            // weekly3Time7Label
            this.weekly3Time7Label.AutoSize = true;
            this.weekly3Time7Label.Location = new System.Drawing.Point(314, 127);
            this.weekly3Time7Label.Name = "weekly3Time7Label";
            this.weekly3Time7Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time7Label.TabIndex = 81;
            this.weekly3Time7Label.Text = "Time7";
            // weekly3Time4Label
            this.weekly3Time4Label.AutoSize = true;
            this.weekly3Time4Label.Location = new System.Drawing.Point(116, 166);
            this.weekly3Time4Label.Name = "weekly3Time4Label";
            this.weekly3Time4Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time4Label.TabIndex = 63;
            this.weekly3Time4Label.Text = "Time4";
            // weekly3OppositeTextBox
            this.weekly3OppositeTextBox.Location = new System.Drawing.Point(50, 21);
            this.weekly3OppositeTextBox.Name = "weekly3OppositeTextBox";
            this.weekly3OppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3OppositeTextBox.TabIndex = 2;
            this.weekly3OppositeTextBox.Text = "0";
            // weekly3Time4MaskedTextBox
            this.weekly3Time4MaskedTextBox.Location = new System.Drawing.Point(119, 182);
            this.weekly3Time4MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time4MaskedTextBox.Name = "weekly3Time4MaskedTextBox";
            this.weekly3Time4MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time4MaskedTextBox.TabIndex = 64;
            this.weekly3Time4MaskedTextBox.Text = "00002359";
            // weekly3ValidTextBox
            this.weekly3ValidTextBox.Location = new System.Drawing.Point(14, 21);
            this.weekly3ValidTextBox.Name = "weekly3ValidTextBox";
            this.weekly3ValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3ValidTextBox.TabIndex = 1;
            this.weekly3ValidTextBox.Text = "0";
            // weekly3Credit4TextBox
            this.weekly3Credit4TextBox.Location = new System.Drawing.Point(83, 182);
            this.weekly3Credit4TextBox.Name = "weekly3Credit4TextBox";
            this.weekly3Credit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit4TextBox.TabIndex = 67;
            this.weekly3Credit4TextBox.Text = "0";
            // weekly3TitleLabel
            this.weekly3TitleLabel.AutoSize = true;
            this.weekly3TitleLabel.Location = new System.Drawing.Point(11, 5);
            this.weekly3TitleLabel.Name = "weekly3TitleLabel";
            this.weekly3TitleLabel.Size = new System.Drawing.Size(113, 13);
            this.weekly3TitleLabel.TabIndex = 0;
            this.weekly3TitleLabel.Text = "Weekly valid/opposite";
            // weekly3Valid4TextBox
            this.weekly3Valid4TextBox.Location = new System.Drawing.Point(15, 182);
            this.weekly3Valid4TextBox.Name = "weekly3Valid4TextBox";
            this.weekly3Valid4TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid4TextBox.TabIndex = 65;
            this.weekly3Valid4TextBox.Text = "0";
            // weekly3Valid1Label
            this.weekly3Valid1Label.AutoSize = true;
            this.weekly3Valid1Label.Location = new System.Drawing.Point(11, 49);
            this.weekly3Valid1Label.Name = "weekly3Valid1Label";
            this.weekly3Valid1Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid1Label.TabIndex = 50;
            this.weekly3Valid1Label.Text = "Valid1/Limit1/Credit1";
            // weekly3Limit4TextBox
            this.weekly3Limit4TextBox.Location = new System.Drawing.Point(47, 182);
            this.weekly3Limit4TextBox.Name = "weekly3Limit4TextBox";
            this.weekly3Limit4TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit4TextBox.TabIndex = 66;
            this.weekly3Limit4TextBox.Text = "255";
            // weekly3Time7MaskedTextBox
            this.weekly3Time7MaskedTextBox.Location = new System.Drawing.Point(317, 143);
            this.weekly3Time7MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time7MaskedTextBox.Name = "weekly3Time7MaskedTextBox";
            this.weekly3Time7MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time7MaskedTextBox.TabIndex = 82;
            this.weekly3Time7MaskedTextBox.Text = "00002359";
            // weekly3Limit1TextBox
            this.weekly3Limit1TextBox.Location = new System.Drawing.Point(46, 65);
            this.weekly3Limit1TextBox.Name = "weekly3Limit1TextBox";
            this.weekly3Limit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit1TextBox.TabIndex = 48;
            this.weekly3Limit1TextBox.Text = "255";
            // weekly3Valid4Label
            this.weekly3Valid4Label.AutoSize = true;
            this.weekly3Valid4Label.Location = new System.Drawing.Point(11, 166);
            this.weekly3Valid4Label.Name = "weekly3Valid4Label";
            this.weekly3Valid4Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid4Label.TabIndex = 68;
            this.weekly3Valid4Label.Text = "Valid4/Limit4/Credit4";
            // weekly3Credit7TextBox
            this.weekly3Credit7TextBox.Location = new System.Drawing.Point(281, 143);
            this.weekly3Credit7TextBox.Name = "weekly3Credit7TextBox";
            this.weekly3Credit7TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit7TextBox.TabIndex = 85;
            this.weekly3Credit7TextBox.Text = "0";
            // weekly3Valid1TextBox
            this.weekly3Valid1TextBox.Location = new System.Drawing.Point(14, 65);
            this.weekly3Valid1TextBox.Name = "weekly3Valid1TextBox";
            this.weekly3Valid1TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid1TextBox.TabIndex = 47;
            this.weekly3Valid1TextBox.Text = "0";
            // weekly3Credit1TextBox
            this.weekly3Credit1TextBox.Location = new System.Drawing.Point(82, 65);
            this.weekly3Credit1TextBox.Name = "weekly3Credit1TextBox";
            this.weekly3Credit1TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit1TextBox.TabIndex = 49;
            this.weekly3Credit1TextBox.Text = "0";
            // weekly3Time1MaskedTextBox
            this.weekly3Time1MaskedTextBox.Location = new System.Drawing.Point(118, 65);
            this.weekly3Time1MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time1MaskedTextBox.Name = "weekly3Time1MaskedTextBox";
            this.weekly3Time1MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time1MaskedTextBox.TabIndex = 46;
            this.weekly3Time1MaskedTextBox.Text = "00002359";
            // weekly3Time1Label
            this.weekly3Time1Label.AutoSize = true;
            this.weekly3Time1Label.Location = new System.Drawing.Point(115, 49);
            this.weekly3Time1Label.Name = "weekly3Time1Label";
            this.weekly3Time1Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time1Label.TabIndex = 45;
            this.weekly3Time1Label.Text = "Time1";
            // weekly3Valid7TextBox
            this.weekly3Valid7TextBox.Location = new System.Drawing.Point(213, 143);
            this.weekly3Valid7TextBox.Name = "weekly3Valid7TextBox";
            this.weekly3Valid7TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid7TextBox.TabIndex = 83;
            this.weekly3Valid7TextBox.Text = "0";
            // weekly3Valid2Label
            this.weekly3Valid2Label.AutoSize = true;
            this.weekly3Valid2Label.Location = new System.Drawing.Point(11, 88);
            this.weekly3Valid2Label.Name = "weekly3Valid2Label";
            this.weekly3Valid2Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid2Label.TabIndex = 56;
            this.weekly3Valid2Label.Text = "Valid2/Limit2/Credit2";
            // weekly3Limit2TextBox
            this.weekly3Limit2TextBox.Location = new System.Drawing.Point(47, 104);
            this.weekly3Limit2TextBox.Name = "weekly3Limit2TextBox";
            this.weekly3Limit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit2TextBox.TabIndex = 54;
            this.weekly3Limit2TextBox.Text = "255";
            // weekly3Limit7TextBox
            this.weekly3Limit7TextBox.Location = new System.Drawing.Point(245, 143);
            this.weekly3Limit7TextBox.Name = "weekly3Limit7TextBox";
            this.weekly3Limit7TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit7TextBox.TabIndex = 84;
            this.weekly3Limit7TextBox.Text = "255";
            // weekly3Time3Label
            this.weekly3Time3Label.AutoSize = true;
            this.weekly3Time3Label.Location = new System.Drawing.Point(116, 127);
            this.weekly3Time3Label.Name = "weekly3Time3Label";
            this.weekly3Time3Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time3Label.TabIndex = 57;
            this.weekly3Time3Label.Text = "Time3";
            // weekly3Valid2TextBox
            this.weekly3Valid2TextBox.Location = new System.Drawing.Point(15, 104);
            this.weekly3Valid2TextBox.Name = "weekly3Valid2TextBox";
            this.weekly3Valid2TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid2TextBox.TabIndex = 53;
            this.weekly3Valid2TextBox.Text = "0";
            // weekly3Valid7Label
            this.weekly3Valid7Label.AutoSize = true;
            this.weekly3Valid7Label.Location = new System.Drawing.Point(209, 127);
            this.weekly3Valid7Label.Name = "weekly3Valid7Label";
            this.weekly3Valid7Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid7Label.TabIndex = 86;
            this.weekly3Valid7Label.Text = "Valid7/Limit7/Credit7";
            // weekly3Credit2TextBox
            this.weekly3Credit2TextBox.Location = new System.Drawing.Point(83, 104);
            this.weekly3Credit2TextBox.Name = "weekly3Credit2TextBox";
            this.weekly3Credit2TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit2TextBox.TabIndex = 55;
            this.weekly3Credit2TextBox.Text = "0";
            // weekly3Time3MaskedTextBox
            this.weekly3Time3MaskedTextBox.Location = new System.Drawing.Point(119, 143);
            this.weekly3Time3MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time3MaskedTextBox.Name = "weekly3Time3MaskedTextBox";
            this.weekly3Time3MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time3MaskedTextBox.TabIndex = 58;
            this.weekly3Time3MaskedTextBox.Text = "00002359";
            // weekly3Time6Label
            this.weekly3Time6Label.AutoSize = true;
            this.weekly3Time6Label.Location = new System.Drawing.Point(314, 88);
            this.weekly3Time6Label.Name = "weekly3Time6Label";
            this.weekly3Time6Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time6Label.TabIndex = 75;
            this.weekly3Time6Label.Text = "Time6";
            // weekly3Time2MaskedTextBox
            this.weekly3Time2MaskedTextBox.Location = new System.Drawing.Point(119, 104);
            this.weekly3Time2MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time2MaskedTextBox.Name = "weekly3Time2MaskedTextBox";
            this.weekly3Time2MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time2MaskedTextBox.TabIndex = 52;
            this.weekly3Time2MaskedTextBox.Text = "00002359";
            // weekly3Time2Label
            this.weekly3Time2Label.AutoSize = true;
            this.weekly3Time2Label.Location = new System.Drawing.Point(116, 88);
            this.weekly3Time2Label.Name = "weekly3Time2Label";
            this.weekly3Time2Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time2Label.TabIndex = 51;
            this.weekly3Time2Label.Text = "Time2";
            // weekly3Time6MaskedTextBox
            this.weekly3Time6MaskedTextBox.Location = new System.Drawing.Point(317, 104);
            this.weekly3Time6MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time6MaskedTextBox.Name = "weekly3Time6MaskedTextBox";
            this.weekly3Time6MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time6MaskedTextBox.TabIndex = 76;
            this.weekly3Time6MaskedTextBox.Text = "00002359";
            // weekly3Credit3TextBox
            this.weekly3Credit3TextBox.Location = new System.Drawing.Point(83, 143);
            this.weekly3Credit3TextBox.Name = "weekly3Credit3TextBox";
            this.weekly3Credit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit3TextBox.TabIndex = 61;
            this.weekly3Credit3TextBox.Text = "0";
            // weekly3Valid3Label
            this.weekly3Valid3Label.AutoSize = true;
            this.weekly3Valid3Label.Location = new System.Drawing.Point(11, 127);
            this.weekly3Valid3Label.Name = "weekly3Valid3Label";
            this.weekly3Valid3Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid3Label.TabIndex = 62;
            this.weekly3Valid3Label.Text = "Valid3/Limit3/Credit3";
            // weekly3Credit6TextBox
            this.weekly3Credit6TextBox.Location = new System.Drawing.Point(281, 104);
            this.weekly3Credit6TextBox.Name = "weekly3Credit6TextBox";
            this.weekly3Credit6TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit6TextBox.TabIndex = 79;
            this.weekly3Credit6TextBox.Text = "0";
            // weekly3Limit3TextBox
            this.weekly3Limit3TextBox.Location = new System.Drawing.Point(47, 143);
            this.weekly3Limit3TextBox.Name = "weekly3Limit3TextBox";
            this.weekly3Limit3TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit3TextBox.TabIndex = 60;
            this.weekly3Limit3TextBox.Text = "255";
            // weekly3Valid3TextBox
            this.weekly3Valid3TextBox.Location = new System.Drawing.Point(15, 143);
            this.weekly3Valid3TextBox.Name = "weekly3Valid3TextBox";
            this.weekly3Valid3TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid3TextBox.TabIndex = 59;
            this.weekly3Valid3TextBox.Text = "0";
            // weekly3Valid6TextBox
            this.weekly3Valid6TextBox.Location = new System.Drawing.Point(213, 104);
            this.weekly3Valid6TextBox.Name = "weekly3Valid6TextBox";
            this.weekly3Valid6TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid6TextBox.TabIndex = 77;
            this.weekly3Valid6TextBox.Text = "0";
            // weekly3Valid5Label
            this.weekly3Valid5Label.AutoSize = true;
            this.weekly3Valid5Label.Location = new System.Drawing.Point(209, 49);
            this.weekly3Valid5Label.Name = "weekly3Valid5Label";
            this.weekly3Valid5Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid5Label.TabIndex = 74;
            this.weekly3Valid5Label.Text = "Valid5/Limit5/Credit5";
            // weekly3Limit5TextBox
            this.weekly3Limit5TextBox.Location = new System.Drawing.Point(245, 65);
            this.weekly3Limit5TextBox.Name = "weekly3Limit5TextBox";
            this.weekly3Limit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit5TextBox.TabIndex = 72;
            this.weekly3Limit5TextBox.Text = "255";
            // weekly3Limit6TextBox
            this.weekly3Limit6TextBox.Location = new System.Drawing.Point(245, 104);
            this.weekly3Limit6TextBox.Name = "weekly3Limit6TextBox";
            this.weekly3Limit6TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Limit6TextBox.TabIndex = 78;
            this.weekly3Limit6TextBox.Text = "255";
            // weekly3Valid5TextBox
            this.weekly3Valid5TextBox.Location = new System.Drawing.Point(213, 65);
            this.weekly3Valid5TextBox.Name = "weekly3Valid5TextBox";
            this.weekly3Valid5TextBox.Size = new System.Drawing.Size(26, 20);
            this.weekly3Valid5TextBox.TabIndex = 71;
            this.weekly3Valid5TextBox.Text = "0";
            // weekly3Credit5TextBox
            this.weekly3Credit5TextBox.Location = new System.Drawing.Point(281, 65);
            this.weekly3Credit5TextBox.Name = "weekly3Credit5TextBox";
            this.weekly3Credit5TextBox.Size = new System.Drawing.Size(30, 20);
            this.weekly3Credit5TextBox.TabIndex = 73;
            this.weekly3Credit5TextBox.Text = "0";
            // weekly3Valid6Label
            this.weekly3Valid6Label.AutoSize = true;
            this.weekly3Valid6Label.Location = new System.Drawing.Point(209, 88);
            this.weekly3Valid6Label.Name = "weekly3Valid6Label";
            this.weekly3Valid6Label.Size = new System.Drawing.Size(106, 13);
            this.weekly3Valid6Label.TabIndex = 80;
            this.weekly3Valid6Label.Text = "Valid6/Limit6/Credit6";
            // weekly3Time5MaskedTextBox
            this.weekly3Time5MaskedTextBox.Location = new System.Drawing.Point(317, 65);
            this.weekly3Time5MaskedTextBox.Mask = "00:00 - 00:00";
            this.weekly3Time5MaskedTextBox.Name = "weekly3Time5MaskedTextBox";
            this.weekly3Time5MaskedTextBox.Size = new System.Drawing.Size(70, 20);
            this.weekly3Time5MaskedTextBox.TabIndex = 70;
            this.weekly3Time5MaskedTextBox.Text = "00002359";
            // weekly3Time5Label
            this.weekly3Time5Label.AutoSize = true;
            this.weekly3Time5Label.Location = new System.Drawing.Point(314, 49);
            this.weekly3Time5Label.Name = "weekly3Time5Label";
            this.weekly3Time5Label.Size = new System.Drawing.Size(36, 13);
            this.weekly3Time5Label.TabIndex = 69;
            this.weekly3Time5Label.Text = "Time5";



            // monthlyPanel
            this.monthlyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.monthlyPanel.Controls.Add(this.mth31Label);
            this.monthlyPanel.Controls.Add(this.mth30Label);
            this.monthlyPanel.Controls.Add(this.mth29Label);
            this.monthlyPanel.Controls.Add(this.mth31TextBox);
            this.monthlyPanel.Controls.Add(this.mth30TextBox);
            this.monthlyPanel.Controls.Add(this.mth29TextBox);
            this.monthlyPanel.Controls.Add(this.mth28TextBox);
            this.monthlyPanel.Controls.Add(this.mth28Label);
            this.monthlyPanel.Controls.Add(this.mth27Label);
            this.monthlyPanel.Controls.Add(this.mth26Label);
            this.monthlyPanel.Controls.Add(this.mth25Label);
            this.monthlyPanel.Controls.Add(this.mth27TextBox);
            this.monthlyPanel.Controls.Add(this.mth26TextBox);
            this.monthlyPanel.Controls.Add(this.mth25TextBox);
            this.monthlyPanel.Controls.Add(this.mth24TextBox);
            this.monthlyPanel.Controls.Add(this.mth24Label);
            this.monthlyPanel.Controls.Add(this.mth23Label);
            this.monthlyPanel.Controls.Add(this.mth22Label);
            this.monthlyPanel.Controls.Add(this.mth21Label);
            this.monthlyPanel.Controls.Add(this.mth20Label);
            this.monthlyPanel.Controls.Add(this.mth23TextBox);
            this.monthlyPanel.Controls.Add(this.mth22TextBox);
            this.monthlyPanel.Controls.Add(this.mth21TextBox);
            this.monthlyPanel.Controls.Add(this.mth20TextBox);
            this.monthlyPanel.Controls.Add(this.mth19TextBox);
            this.monthlyPanel.Controls.Add(this.mth19Label);
            this.monthlyPanel.Controls.Add(this.mth18Label);
            this.monthlyPanel.Controls.Add(this.mth17Label);
            this.monthlyPanel.Controls.Add(this.mth16Label);
            this.monthlyPanel.Controls.Add(this.mth18TextBox);
            this.monthlyPanel.Controls.Add(this.mth17TextBox);
            this.monthlyPanel.Controls.Add(this.mth16TextBox);
            this.monthlyPanel.Controls.Add(this.mth15TextBox);
            this.monthlyPanel.Controls.Add(this.mth15Label);
            this.monthlyPanel.Controls.Add(this.mth14Label);
            this.monthlyPanel.Controls.Add(this.mth13Label);
            this.monthlyPanel.Controls.Add(this.mth12Label);
            this.monthlyPanel.Controls.Add(this.mth11Label);
            this.monthlyPanel.Controls.Add(this.mth14TextBox);
            this.monthlyPanel.Controls.Add(this.mth13TextBox);
            this.monthlyPanel.Controls.Add(this.mth12TextBox);
            this.monthlyPanel.Controls.Add(this.mth11TextBox);
            this.monthlyPanel.Controls.Add(this.mth10TextBox);
            this.monthlyPanel.Controls.Add(this.mth10Label);
            this.monthlyPanel.Controls.Add(this.mth9Label);
            this.monthlyPanel.Controls.Add(this.mth8Label);
            this.monthlyPanel.Controls.Add(this.mth7Label);
            this.monthlyPanel.Controls.Add(this.mth9TextBox);
            this.monthlyPanel.Controls.Add(this.mth8TextBox);
            this.monthlyPanel.Controls.Add(this.mth7TextBox);
            this.monthlyPanel.Controls.Add(this.mth6TextBox);
            this.monthlyPanel.Controls.Add(this.mth6Label);
            this.monthlyPanel.Controls.Add(this.mth5Label);
            this.monthlyPanel.Controls.Add(this.mth4Label);
            this.monthlyPanel.Controls.Add(this.mth3Label);
            this.monthlyPanel.Controls.Add(this.mth2Label);
            this.monthlyPanel.Controls.Add(this.mth5TextBox);
            this.monthlyPanel.Controls.Add(this.mth4TextBox);
            this.monthlyPanel.Controls.Add(this.mth3TextBox);
            this.monthlyPanel.Controls.Add(this.mth2TextBox);
            this.monthlyPanel.Controls.Add(this.mth1TextBox);
            this.monthlyPanel.Controls.Add(this.mth1Label);
            this.monthlyPanel.Location = new System.Drawing.Point(605, 338);
            this.monthlyPanel.Name = "monthlyPanel";
            this.monthlyPanel.Size = new System.Drawing.Size(339, 188);
            this.monthlyPanel.TabIndex = 44;
            // mth31Label
            this.mth31Label.AutoSize = true;
            this.mth31Label.Location = new System.Drawing.Point(131, 136);
            this.mth31Label.Name = "mth31Label";
            this.mth31Label.Size = new System.Drawing.Size(37, 13);
            this.mth31Label.TabIndex = 83;
            this.mth31Label.Text = "Mth31";
            // mth30Label
            this.mth30Label.AutoSize = true;
            this.mth30Label.Location = new System.Drawing.Point(91, 136);
            this.mth30Label.Name = "mth30Label";
            this.mth30Label.Size = new System.Drawing.Size(37, 13);
            this.mth30Label.TabIndex = 82;
            this.mth30Label.Text = "Mth30";
            // mth29Label
            this.mth29Label.AutoSize = true;
            this.mth29Label.Location = new System.Drawing.Point(51, 136);
            this.mth29Label.Name = "mth29Label";
            this.mth29Label.Size = new System.Drawing.Size(37, 13);
            this.mth29Label.TabIndex = 81;
            this.mth29Label.Text = "Mth29";
            // mth31TextBox
            this.mth31TextBox.Location = new System.Drawing.Point(134, 152);
            this.mth31TextBox.Name = "mth31TextBox";
            this.mth31TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth31TextBox.TabIndex = 79;
            // mth30TextBox
            this.mth30TextBox.Location = new System.Drawing.Point(94, 152);
            this.mth30TextBox.Name = "mth30TextBox";
            this.mth30TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth30TextBox.TabIndex = 78;
            // mth29TextBox
            this.mth29TextBox.Location = new System.Drawing.Point(54, 152);
            this.mth29TextBox.Name = "mth29TextBox";
            this.mth29TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth29TextBox.TabIndex = 77;
            // mth28TextBox
            this.mth28TextBox.Location = new System.Drawing.Point(14, 152);
            this.mth28TextBox.Name = "mth28TextBox";
            this.mth28TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth28TextBox.TabIndex = 76;
            // mth28Label
            this.mth28Label.AutoSize = true;
            this.mth28Label.Location = new System.Drawing.Point(11, 136);
            this.mth28Label.Name = "mth28Label";
            this.mth28Label.Size = new System.Drawing.Size(37, 13);
            this.mth28Label.TabIndex = 75;
            this.mth28Label.Text = "Mth28";
            // mth27Label
            this.mth27Label.AutoSize = true;
            this.mth27Label.Location = new System.Drawing.Point(251, 136);
            this.mth27Label.Name = "mth27Label";
            this.mth27Label.Size = new System.Drawing.Size(37, 13);
            this.mth27Label.TabIndex = 74;
            this.mth27Label.Text = "Mth27";
            // mth26Label
            this.mth26Label.AutoSize = true;
            this.mth26Label.Location = new System.Drawing.Point(291, 93);
            this.mth26Label.Name = "mth26Label";
            this.mth26Label.Size = new System.Drawing.Size(37, 13);
            this.mth26Label.TabIndex = 73;
            this.mth26Label.Text = "Mth26";
            // mth25Label
            this.mth25Label.AutoSize = true;
            this.mth25Label.Location = new System.Drawing.Point(251, 93);
            this.mth25Label.Name = "mth25Label";
            this.mth25Label.Size = new System.Drawing.Size(37, 13);
            this.mth25Label.TabIndex = 72;
            this.mth25Label.Text = "Mth25";
            // mth27TextBox
            this.mth27TextBox.Location = new System.Drawing.Point(254, 152);
            this.mth27TextBox.Name = "mth27TextBox";
            this.mth27TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth27TextBox.TabIndex = 71;
            // mth26TextBox
            this.mth26TextBox.Location = new System.Drawing.Point(294, 109);
            this.mth26TextBox.Name = "mth26TextBox";
            this.mth26TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth26TextBox.TabIndex = 70;
            // mth25TextBox
            this.mth25TextBox.Location = new System.Drawing.Point(254, 109);
            this.mth25TextBox.Name = "mth25TextBox";
            this.mth25TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth25TextBox.TabIndex = 69;
            // mth24TextBox
            this.mth24TextBox.Location = new System.Drawing.Point(214, 109);
            this.mth24TextBox.Name = "mth24TextBox";
            this.mth24TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth24TextBox.TabIndex = 68;
            // mth24Label
            this.mth24Label.AutoSize = true;
            this.mth24Label.Location = new System.Drawing.Point(211, 93);
            this.mth24Label.Name = "mth24Label";
            this.mth24Label.Size = new System.Drawing.Size(37, 13);
            this.mth24Label.TabIndex = 67;
            this.mth24Label.Text = "Mth24";
            // mth23Label
            this.mth23Label.AutoSize = true;
            this.mth23Label.Location = new System.Drawing.Point(171, 93);
            this.mth23Label.Name = "mth23Label";
            this.mth23Label.Size = new System.Drawing.Size(37, 13);
            this.mth23Label.TabIndex = 66;
            this.mth23Label.Text = "Mth23";
            // mth22Label
            this.mth22Label.AutoSize = true;
            this.mth22Label.Location = new System.Drawing.Point(131, 93);
            this.mth22Label.Name = "mth22Label";
            this.mth22Label.Size = new System.Drawing.Size(37, 13);
            this.mth22Label.TabIndex = 65;
            this.mth22Label.Text = "Mth22";
            // mth21Label
            this.mth21Label.AutoSize = true;
            this.mth21Label.Location = new System.Drawing.Point(91, 93);
            this.mth21Label.Name = "mth21Label";
            this.mth21Label.Size = new System.Drawing.Size(37, 13);
            this.mth21Label.TabIndex = 64;
            this.mth21Label.Text = "Mth21";
            // mth20Label
            this.mth20Label.AutoSize = true;
            this.mth20Label.Location = new System.Drawing.Point(51, 93);
            this.mth20Label.Name = "mth20Label";
            this.mth20Label.Size = new System.Drawing.Size(37, 13);
            this.mth20Label.TabIndex = 63;
            this.mth20Label.Text = "Mth20";
            // mth23TextBox
            this.mth23TextBox.Location = new System.Drawing.Point(174, 109);
            this.mth23TextBox.Name = "mth23TextBox";
            this.mth23TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth23TextBox.TabIndex = 62;
            // mth22TextBox
            this.mth22TextBox.Location = new System.Drawing.Point(134, 109);
            this.mth22TextBox.Name = "mth22TextBox";
            this.mth22TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth22TextBox.TabIndex = 61;
            // mth21TextBox
            this.mth21TextBox.Location = new System.Drawing.Point(94, 109);
            this.mth21TextBox.Name = "mth21TextBox";
            this.mth21TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth21TextBox.TabIndex = 60;
            // mth20TextBox
            this.mth20TextBox.Location = new System.Drawing.Point(54, 109);
            this.mth20TextBox.Name = "mth20TextBox";
            this.mth20TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth20TextBox.TabIndex = 59;
            // mth19TextBox
            this.mth19TextBox.Location = new System.Drawing.Point(14, 109);
            this.mth19TextBox.Name = "mth19TextBox";
            this.mth19TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth19TextBox.TabIndex = 58;
            // mth19Label
            this.mth19Label.AutoSize = true;
            this.mth19Label.Location = new System.Drawing.Point(11, 93);
            this.mth19Label.Name = "mth19Label";
            this.mth19Label.Size = new System.Drawing.Size(37, 13);
            this.mth19Label.TabIndex = 57;
            this.mth19Label.Text = "Mth19";
            // mth18Label
            this.mth18Label.AutoSize = true;
            this.mth18Label.Location = new System.Drawing.Point(211, 136);
            this.mth18Label.Name = "mth18Label";
            this.mth18Label.Size = new System.Drawing.Size(37, 13);
            this.mth18Label.TabIndex = 56;
            this.mth18Label.Text = "Mth18";
            // mth17Label
            this.mth17Label.AutoSize = true;
            this.mth17Label.Location = new System.Drawing.Point(291, 52);
            this.mth17Label.Name = "mth17Label";
            this.mth17Label.Size = new System.Drawing.Size(37, 13);
            this.mth17Label.TabIndex = 55;
            this.mth17Label.Text = "Mth17";
            // mth16Label
            this.mth16Label.AutoSize = true;
            this.mth16Label.Location = new System.Drawing.Point(251, 52);
            this.mth16Label.Name = "mth16Label";
            this.mth16Label.Size = new System.Drawing.Size(37, 13);
            this.mth16Label.TabIndex = 54;
            this.mth16Label.Text = "Mth16";
            // mth18TextBox
            this.mth18TextBox.Location = new System.Drawing.Point(214, 152);
            this.mth18TextBox.Name = "mth18TextBox";
            this.mth18TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth18TextBox.TabIndex = 53;
            // mth17TextBox
            this.mth17TextBox.Location = new System.Drawing.Point(294, 68);
            this.mth17TextBox.Name = "mth17TextBox";
            this.mth17TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth17TextBox.TabIndex = 52;
            // mth16TextBox
            this.mth16TextBox.Location = new System.Drawing.Point(254, 68);
            this.mth16TextBox.Name = "mth16TextBox";
            this.mth16TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth16TextBox.TabIndex = 51;
            // mth15TextBox
            this.mth15TextBox.Location = new System.Drawing.Point(214, 68);
            this.mth15TextBox.Name = "mth15TextBox";
            this.mth15TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth15TextBox.TabIndex = 50;
            // mth15Label
            this.mth15Label.AutoSize = true;
            this.mth15Label.Location = new System.Drawing.Point(211, 52);
            this.mth15Label.Name = "mth15Label";
            this.mth15Label.Size = new System.Drawing.Size(37, 13);
            this.mth15Label.TabIndex = 49;
            this.mth15Label.Text = "Mth15";
            // mth14Label
            this.mth14Label.AutoSize = true;
            this.mth14Label.Location = new System.Drawing.Point(171, 52);
            this.mth14Label.Name = "mth14Label";
            this.mth14Label.Size = new System.Drawing.Size(37, 13);
            this.mth14Label.TabIndex = 48;
            this.mth14Label.Text = "Mth14";
            // mth13Label
            this.mth13Label.AutoSize = true;
            this.mth13Label.Location = new System.Drawing.Point(131, 52);
            this.mth13Label.Name = "mth13Label";
            this.mth13Label.Size = new System.Drawing.Size(37, 13);
            this.mth13Label.TabIndex = 47;
            this.mth13Label.Text = "Mth13";
            // mth12Label
            this.mth12Label.AutoSize = true;
            this.mth12Label.Location = new System.Drawing.Point(91, 52);
            this.mth12Label.Name = "mth12Label";
            this.mth12Label.Size = new System.Drawing.Size(37, 13);
            this.mth12Label.TabIndex = 46;
            this.mth12Label.Text = "Mth12";
            // mth11Label
            this.mth11Label.AutoSize = true;
            this.mth11Label.Location = new System.Drawing.Point(51, 52);
            this.mth11Label.Name = "mth11Label";
            this.mth11Label.Size = new System.Drawing.Size(37, 13);
            this.mth11Label.TabIndex = 45;
            this.mth11Label.Text = "Mth11";
            // mth14TextBox
            this.mth14TextBox.Location = new System.Drawing.Point(174, 68);
            this.mth14TextBox.Name = "mth14TextBox";
            this.mth14TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth14TextBox.TabIndex = 44;
            // mth13TextBox
            this.mth13TextBox.Location = new System.Drawing.Point(134, 68);
            this.mth13TextBox.Name = "mth13TextBox";
            this.mth13TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth13TextBox.TabIndex = 43;
            // mth12TextBox
            this.mth12TextBox.Location = new System.Drawing.Point(94, 68);
            this.mth12TextBox.Name = "mth12TextBox";
            this.mth12TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth12TextBox.TabIndex = 42;
            // mth11TextBox
            this.mth11TextBox.Location = new System.Drawing.Point(54, 68);
            this.mth11TextBox.Name = "mth11TextBox";
            this.mth11TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth11TextBox.TabIndex = 41;
            // mth10TextBox
            this.mth10TextBox.Location = new System.Drawing.Point(14, 68);
            this.mth10TextBox.Name = "mth10TextBox";
            this.mth10TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth10TextBox.TabIndex = 40;
            // mth10Label
            this.mth10Label.AutoSize = true;
            this.mth10Label.Location = new System.Drawing.Point(11, 52);
            this.mth10Label.Name = "mth10Label";
            this.mth10Label.Size = new System.Drawing.Size(37, 13);
            this.mth10Label.TabIndex = 39;
            this.mth10Label.Text = "Mth10";
            // mth9Label
            this.mth9Label.AutoSize = true;
            this.mth9Label.Location = new System.Drawing.Point(171, 136);
            this.mth9Label.Name = "mth9Label";
            this.mth9Label.Size = new System.Drawing.Size(31, 13);
            this.mth9Label.TabIndex = 38;
            this.mth9Label.Text = "Mth9";
            // mth8Label
            this.mth8Label.AutoSize = true;
            this.mth8Label.Location = new System.Drawing.Point(291, 11);
            this.mth8Label.Name = "mth8Label";
            this.mth8Label.Size = new System.Drawing.Size(31, 13);
            this.mth8Label.TabIndex = 37;
            this.mth8Label.Text = "Mth8";
            // mth7Label
            this.mth7Label.AutoSize = true;
            this.mth7Label.Location = new System.Drawing.Point(251, 11);
            this.mth7Label.Name = "mth7Label";
            this.mth7Label.Size = new System.Drawing.Size(31, 13);
            this.mth7Label.TabIndex = 36;
            this.mth7Label.Text = "Mth7";
            // mth9TextBox
            this.mth9TextBox.Location = new System.Drawing.Point(174, 152);
            this.mth9TextBox.Name = "mth9TextBox";
            this.mth9TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth9TextBox.TabIndex = 34;
            // mth8TextBox
            this.mth8TextBox.Location = new System.Drawing.Point(294, 27);
            this.mth8TextBox.Name = "mth8TextBox";
            this.mth8TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth8TextBox.TabIndex = 33;
            // mth7TextBox
            this.mth7TextBox.Location = new System.Drawing.Point(254, 27);
            this.mth7TextBox.Name = "mth7TextBox";
            this.mth7TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth7TextBox.TabIndex = 32;
            // mth6TextBox
            this.mth6TextBox.Location = new System.Drawing.Point(214, 27);
            this.mth6TextBox.Name = "mth6TextBox";
            this.mth6TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth6TextBox.TabIndex = 31;
            // mth6Label
            this.mth6Label.AutoSize = true;
            this.mth6Label.Location = new System.Drawing.Point(211, 11);
            this.mth6Label.Name = "mth6Label";
            this.mth6Label.Size = new System.Drawing.Size(31, 13);
            this.mth6Label.TabIndex = 30;
            this.mth6Label.Text = "Mth6";
            // mth5Label
            this.mth5Label.AutoSize = true;
            this.mth5Label.Location = new System.Drawing.Point(171, 11);
            this.mth5Label.Name = "mth5Label";
            this.mth5Label.Size = new System.Drawing.Size(31, 13);
            this.mth5Label.TabIndex = 29;
            this.mth5Label.Text = "Mth5";
            // mth4Label
            this.mth4Label.AutoSize = true;
            this.mth4Label.Location = new System.Drawing.Point(131, 11);
            this.mth4Label.Name = "mth4Label";
            this.mth4Label.Size = new System.Drawing.Size(31, 13);
            this.mth4Label.TabIndex = 28;
            this.mth4Label.Text = "Mth4";
            // mth3Label
            this.mth3Label.AutoSize = true;
            this.mth3Label.Location = new System.Drawing.Point(91, 11);
            this.mth3Label.Name = "mth3Label";
            this.mth3Label.Size = new System.Drawing.Size(31, 13);
            this.mth3Label.TabIndex = 27;
            this.mth3Label.Text = "Mth3";
            // mth2Label
            this.mth2Label.AutoSize = true;
            this.mth2Label.Location = new System.Drawing.Point(51, 11);
            this.mth2Label.Name = "mth2Label";
            this.mth2Label.Size = new System.Drawing.Size(31, 13);
            this.mth2Label.TabIndex = 26;
            this.mth2Label.Text = "Mth2";
            // mth5TextBox
            this.mth5TextBox.Location = new System.Drawing.Point(174, 27);
            this.mth5TextBox.Name = "mth5TextBox";
            this.mth5TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth5TextBox.TabIndex = 25;
            // mth4TextBox
            this.mth4TextBox.Location = new System.Drawing.Point(134, 27);
            this.mth4TextBox.Name = "mth4TextBox";
            this.mth4TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth4TextBox.TabIndex = 24;
            // mth3TextBox
            this.mth3TextBox.Location = new System.Drawing.Point(94, 27);
            this.mth3TextBox.Name = "mth3TextBox";
            this.mth3TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth3TextBox.TabIndex = 23;
            // mth2TextBox
            this.mth2TextBox.Location = new System.Drawing.Point(54, 27);
            this.mth2TextBox.Name = "mth2TextBox";
            this.mth2TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth2TextBox.TabIndex = 22;
            // mth1TextBox
            this.mth1TextBox.Location = new System.Drawing.Point(14, 27);
            this.mth1TextBox.Name = "mth1TextBox";
            this.mth1TextBox.Size = new System.Drawing.Size(30, 20);
            this.mth1TextBox.TabIndex = 21;
            // mth1Label
            this.mth1Label.AutoSize = true;
            this.mth1Label.Location = new System.Drawing.Point(11, 11);
            this.mth1Label.Name = "mth1Label";
            this.mth1Label.Size = new System.Drawing.Size(31, 13);
            this.mth1Label.TabIndex = 20;
            this.mth1Label.Text = "Mth1";
            // monthlyCreditTextBox
            this.monthlyCreditTextBox.Location = new System.Drawing.Point(713, 312);
            this.monthlyCreditTextBox.Name = "monthlyCreditTextBox";
            this.monthlyCreditTextBox.Size = new System.Drawing.Size(30, 20);
            this.monthlyCreditTextBox.TabIndex = 49;
            this.monthlyCreditTextBox.Text = "0";
            // monthlyLimitTextBox
            this.monthlyLimitTextBox.Location = new System.Drawing.Point(677, 312);
            this.monthlyLimitTextBox.Name = "monthlyLimitTextBox";
            this.monthlyLimitTextBox.Size = new System.Drawing.Size(30, 20);
            this.monthlyLimitTextBox.TabIndex = 48;
            this.monthlyLimitTextBox.Text = "255";
            // monthlyOppositeTextBox
            this.monthlyOppositeTextBox.Location = new System.Drawing.Point(641, 312);
            this.monthlyOppositeTextBox.Name = "monthlyOppositeTextBox";
            this.monthlyOppositeTextBox.Size = new System.Drawing.Size(30, 20);
            this.monthlyOppositeTextBox.TabIndex = 47;
            this.monthlyOppositeTextBox.Text = "0";
            // monthlyValidTextBox
            this.monthlyValidTextBox.Location = new System.Drawing.Point(605, 312);
            this.monthlyValidTextBox.Name = "monthlyValidTextBox";
            this.monthlyValidTextBox.Size = new System.Drawing.Size(30, 20);
            this.monthlyValidTextBox.TabIndex = 46;
            this.monthlyValidTextBox.Text = "0";
            // monthlyTitleLabel
            this.monthlyTitleLabel.AutoSize = true;
            this.monthlyTitleLabel.Location = new System.Drawing.Point(602, 296);
            this.monthlyTitleLabel.Name = "monthlyTitleLabel";
            this.monthlyTitleLabel.Size = new System.Drawing.Size(167, 13);
            this.monthlyTitleLabel.TabIndex = 45;
            this.monthlyTitleLabel.Text = "Monthly valid/opposite/limit/credit";

            // Form8
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 641);

            this.Controls.Add(this.monthlyCreditTextBox);
            this.Controls.Add(this.monthlyLimitTextBox);
            this.Controls.Add(this.monthlyOppositeTextBox);
            this.Controls.Add(this.monthlyValidTextBox);
            this.Controls.Add(this.monthlyTitleLabel);
            this.Controls.Add(this.monthlyPanel);

            this.Controls.Add(this.weeklyTabControl);

            this.Controls.Add(this.dailyOppositeTextBox);
            this.Controls.Add(this.dailyValidTextBox);
            this.Controls.Add(this.dailyTitleLabel);
            this.Controls.Add(this.dailyPanel);

            this.Controls.Add(this.dateCreditTextBox);
            this.Controls.Add(this.dateLimitTextBox);
            this.Controls.Add(this.dateOppositeTextBox);
            this.Controls.Add(this.dateValidTextBox);
            this.Controls.Add(this.dateTitleLabel);
            this.Controls.Add(this.datePanel);

            this.Controls.Add(this.setGroupTimerButton);
            this.Controls.Add(this.getGroupTimerButton);
            this.Controls.Add(this.resetGroupsButton);
            this.Controls.Add(this.setGroupButton);
            this.Controls.Add(this.getGroupButton);

            this.Controls.Add(this.alwaysCreditTextBox);
            this.Controls.Add(this.alwaysLimitTextBox);
            this.Controls.Add(this.alwaysOppositeTextBox);
            this.Controls.Add(this.alwaysValidTextBox);
            this.Controls.Add(this.alwaysTitleLabel);
            this.Controls.Add(this.allCheckBox);
            this.Controls.Add(this.getAllGroupsButton);
            this.Controls.Add(this.alwaysPanel);


            this.Controls.Add(this.atLeastOneLabel);
            this.Controls.Add(this.allowOutLabel);
            this.Controls.Add(this.sameIdLimitLabel);
            this.Controls.Add(this.sameIdLevelLabel);
            this.Controls.Add(this.clusterIdLabel);
            this.Controls.Add(this.readerValidLabel);
            this.Controls.Add(this.readerIndexLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.validLabel);

            this.Controls.Add(this.atLeastOneTextBox);
            this.Controls.Add(this.allowOutTextBox);
            this.Controls.Add(this.sameIdLimitTextBox);
            this.Controls.Add(this.sameIdLevelTextBox);
            this.Controls.Add(this.clusterIdTextBox);
            this.Controls.Add(this.readerValidTextBox);
            this.Controls.Add(this.readerIndexTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.validTextBox);

            this.Controls.Add(this.commentRichTextBox);
            this.Controls.Add(this.infoRichTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form8";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group Settings";

            this.alwaysPanel.ResumeLayout(false);
            this.alwaysPanel.PerformLayout();

            this.datePanel.ResumeLayout(false);
            this.datePanel.PerformLayout();

            this.dailyPanel.ResumeLayout(false);
            this.dailyPanel.PerformLayout();

            this.weeklyTabControl.ResumeLayout(false);
            this.weekly1TabPage.ResumeLayout(false);
            this.weekly1TabPage.PerformLayout();
            this.weekly2TabPage.ResumeLayout(false);
            this.weekly2TabPage.PerformLayout();
            this.weekly3TabPage.ResumeLayout(false);
            this.weekly3TabPage.PerformLayout();

            this.monthlyPanel.ResumeLayout(false);
            this.monthlyPanel.PerformLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
