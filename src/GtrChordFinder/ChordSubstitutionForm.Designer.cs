namespace GtrChordFinder
{
    partial class ChordSubstitutionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChordSubstitutionForm));
            this.cbRootNote = new System.Windows.Forms.ComboBox();
            this.lblRootNote = new System.Windows.Forms.Label();
            this.cbChordType = new System.Windows.Forms.ComboBox();
            this.lblChordType = new System.Windows.Forms.Label();
            this.pnlChordSubstitutes = new System.Windows.Forms.Panel();
            this.lblChordNotes = new System.Windows.Forms.Label();
            this.lblChordSpelling = new System.Windows.Forms.Label();
            this.lblNotesLabel = new System.Windows.Forms.Label();
            this.lblSpellingLabel = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbRootNote
            // 
            this.cbRootNote.FormattingEnabled = true;
            this.cbRootNote.Location = new System.Drawing.Point(40, 54);
            this.cbRootNote.Name = "cbRootNote";
            this.cbRootNote.Size = new System.Drawing.Size(121, 21);
            this.cbRootNote.TabIndex = 0;
            this.cbRootNote.SelectedIndexChanged += new System.EventHandler(this.cbRootNote_SelectedIndexChanged);
            // 
            // lblRootNote
            // 
            this.lblRootNote.AutoSize = true;
            this.lblRootNote.Location = new System.Drawing.Point(40, 35);
            this.lblRootNote.Name = "lblRootNote";
            this.lblRootNote.Size = new System.Drawing.Size(137, 13);
            this.lblRootNote.TabIndex = 1;
            this.lblRootNote.Text = "Root Note Being Compared";
            // 
            // cbChordType
            // 
            this.cbChordType.FormattingEnabled = true;
            this.cbChordType.Location = new System.Drawing.Point(209, 54);
            this.cbChordType.Name = "cbChordType";
            this.cbChordType.Size = new System.Drawing.Size(195, 21);
            this.cbChordType.TabIndex = 2;
            this.cbChordType.SelectedIndexChanged += new System.EventHandler(this.cbChordType_SelectedIndexChanged);
            // 
            // lblChordType
            // 
            this.lblChordType.AutoSize = true;
            this.lblChordType.Location = new System.Drawing.Point(209, 34);
            this.lblChordType.Name = "lblChordType";
            this.lblChordType.Size = new System.Drawing.Size(143, 13);
            this.lblChordType.TabIndex = 3;
            this.lblChordType.Text = "Chord Type Being Compared";
            // 
            // pnlChordSubstitutes
            // 
            this.pnlChordSubstitutes.AutoScroll = true;
            this.pnlChordSubstitutes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlChordSubstitutes.Location = new System.Drawing.Point(43, 130);
            this.pnlChordSubstitutes.Name = "pnlChordSubstitutes";
            this.pnlChordSubstitutes.Size = new System.Drawing.Size(832, 285);
            this.pnlChordSubstitutes.TabIndex = 4;
            this.pnlChordSubstitutes.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlChordSubstitutes_Scroll);
            this.pnlChordSubstitutes.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlChordSubstitutes_Paint);
            // 
            // lblChordNotes
            // 
            this.lblChordNotes.AutoSize = true;
            this.lblChordNotes.Location = new System.Drawing.Point(614, 62);
            this.lblChordNotes.Name = "lblChordNotes";
            this.lblChordNotes.Size = new System.Drawing.Size(35, 13);
            this.lblChordNotes.TabIndex = 5;
            this.lblChordNotes.Text = "Notes";
            // 
            // lblChordSpelling
            // 
            this.lblChordSpelling.AutoSize = true;
            this.lblChordSpelling.Location = new System.Drawing.Point(441, 62);
            this.lblChordSpelling.Name = "lblChordSpelling";
            this.lblChordSpelling.Size = new System.Drawing.Size(44, 13);
            this.lblChordSpelling.TabIndex = 6;
            this.lblChordSpelling.Text = "Spelling";
            // 
            // lblNotesLabel
            // 
            this.lblNotesLabel.AutoSize = true;
            this.lblNotesLabel.Location = new System.Drawing.Point(614, 34);
            this.lblNotesLabel.Name = "lblNotesLabel";
            this.lblNotesLabel.Size = new System.Drawing.Size(116, 13);
            this.lblNotesLabel.TabIndex = 7;
            this.lblNotesLabel.Text = "Notes Being Compared";
            // 
            // lblSpellingLabel
            // 
            this.lblSpellingLabel.AutoSize = true;
            this.lblSpellingLabel.Location = new System.Drawing.Point(441, 34);
            this.lblSpellingLabel.Name = "lblSpellingLabel";
            this.lblSpellingLabel.Size = new System.Drawing.Size(44, 13);
            this.lblSpellingLabel.TabIndex = 8;
            this.lblSpellingLabel.Text = "Spelling";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(42, 89);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(835, 31);
            this.lblInfo.TabIndex = 9;
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            // 
            // ChordSubstitutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 493);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblSpellingLabel);
            this.Controls.Add(this.lblNotesLabel);
            this.Controls.Add(this.lblChordSpelling);
            this.Controls.Add(this.lblChordNotes);
            this.Controls.Add(this.pnlChordSubstitutes);
            this.Controls.Add(this.lblChordType);
            this.Controls.Add(this.cbChordType);
            this.Controls.Add(this.lblRootNote);
            this.Controls.Add(this.cbRootNote);
            this.Name = "ChordSubstitutionForm";
            this.Text = "Chord Substitution";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbRootNote;
        private System.Windows.Forms.Label lblRootNote;
        private System.Windows.Forms.ComboBox cbChordType;
        private System.Windows.Forms.Label lblChordType;
        private System.Windows.Forms.Panel pnlChordSubstitutes;
        private System.Windows.Forms.Label lblChordNotes;
        private System.Windows.Forms.Label lblChordSpelling;
        private System.Windows.Forms.Label lblNotesLabel;
        private System.Windows.Forms.Label lblSpellingLabel;
        private System.Windows.Forms.Label lblInfo;
    }
}
