/*
 * Shows one detected file by name and full path, with links to open its properties, quarantine it
 * or delete it. A link click goes through Process_File to RunAction, which stores the chosen
 * action in _action and starts the one BackgroundWorker. Its DoWork handler reads _action and
 * either appends an entry to the quarantine XML list or ends processes running from the file and
 * deletes it. Either way it then removes the path from ScanState.Detections, and the completion
 * handler hides the progress image and disposes the control. SetFile must run before any action,
 * because the worker reads the path and id it stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Represents a user interface control for displaying and managing the result of a file scan operation.
/// </summary>
/// <remarks>This control shows details about a scanned file, opens its properties, and initiates actions
/// such as deletion or quarantine through an integrated background worker. Deletion and quarantine are
/// performed asynchronously to maintain UI responsiveness.</remarks>
public sealed class QuarantineItemControl : System.Windows.Forms.UserControl
{
    /// <remarks>
    /// Required designer variable.
    /// </remarks>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Full path set by SetFile and read on the worker thread. Both the quarantine entry and
    /// ScanState.Detections use it.
    /// </summary>
    private string _scanPathfile;
    /// <summary>
    /// Written by RunAction on the UI thread and read by the DoWork handler, which picks its branch
    /// from it.
    /// </summary>
    private string _action;
    /// <summary>
    /// Identifier written into the quarantine entry and added to ScanState.Quarantined.
    /// </summary>
    private string _id;
    private System.Windows.Forms.Label label_Filepath;
    private System.Windows.Forms.Label label_file_name;
    private System.Windows.Forms.Panel Left_wall_lbl;
    private System.Windows.Forms.Panel Right_wall_lbl;
    private System.Windows.Forms.Panel Pnl_Open_Delete_Quarantine_options;
    public System.Windows.Forms.Label SeparatorLabel;
    private System.Windows.Forms.LinkLabel QuarantineRoutine;
    private System.Windows.Forms.LinkLabel DeleteRoutine;
    private System.Windows.Forms.PictureBox Pic_delete_progress;
    private System.Windows.Forms.Panel Pnl_Horizontal_seperator;
    private System.Windows.Forms.LinkLabel Open_propeties_Link;
    /// <summary>
    /// Both handlers are overloads of one method name; the compiler tells them apart by their
    /// event-args type.
    /// </summary>
    private System.ComponentModel.BackgroundWorker Delete_file_Routine = new System.ComponentModel.BackgroundWorker();

    /// <summary>
    /// Initializes a new instance of the <see cref="QuarantineItemControl" /> class.
    /// </summary>
    public QuarantineItemControl()
    {
        //This Call is required by the Windows Form designer. 
        InitializeComponent();

        // Add a handler for the background work.
        Delete_file_Routine.DoWork += Delete_or_qurantine_file;

        //Add a handler so we get notified when our job is done.
        Delete_file_Routine.RunWorkerCompleted += Delete_or_qurantine_file;

        // Update detection statistic in detectionhistory.ini
        try
        {
            // Each new instance adds one to the stored counter, so "4" becomes "5". A missing or
            // non-numeric value makes the parse throw, and the empty catch leaves the counter
            // unchanged.
            long Detections_klb_Count_Int = long.Parse(template.Variables.detectionhistory.IniReadValue("Detectionhistory", "Detections_klb_Count")) + 1;
            template.Variables.detectionhistory.IniWriteValue("Detectionhistory", "Detections_klb_Count", Convert.ToString(Detections_klb_Count_Int));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sets the file shown by the control.
    /// </summary>
    /// <param name="File">The file.</param>
    /// <param name="Id">The id.</param>
    public void SetFile(string File, string Id)
    {
        // Must be called before RunAction; otherwise the worker runs with a null path and id.
        _scanPathfile = File;
        _id = Id;
        label_file_name.Text = Path.GetFileName(File);
        label_Filepath.Text = File;
    }

    private void Process_File(object sender, System.EventArgs e)
    {
        // The cast holds for the link controls because LinkLabel derives from Label.
        System.Windows.Forms.Label current_sender = (System.Windows.Forms.Label)sender;

        // Routing uses each control's Name as set in InitializeComponent, so renaming a control
        // silently disables its link.
        switch (current_sender.Name)
        {
            case "Open_propeties_Link":
                try
                {
                    // Open file properties dialog
                    Brivevex_lbl.lbl_Properties_dialog.ShowFileProperties(_scanPathfile);
                }
                catch
                {
                }

                break;

            case "QuarantineRoutine":
                // Quarantine file
                RunAction("Quarantine");
                break;

            case "DeleteRoutine":
                // Delete file
                RunAction("Delete");
                break;
        }
    }

    /// <summary>
    /// Starts deleting or quarantining the file.
    /// </summary>
    /// <param name="action">The action.</param>
    public bool RunAction(string action)
    {
        // Any other action string does nothing, and the method still returns true.
        switch (action)
        {
            case "Quarantine":
                // The action is stored even when the worker is busy. In that case no new run
                // starts.
                _action = "Quarantine";
                // If possible, dont begin a new thread
                if (!Delete_file_Routine.IsBusy)
                    // Start the asynchronous operation.
                    Delete_file_Routine.RunWorkerAsync();

                break;

            case "Delete":
                // The progress image is shown only for deletion, but the completion handler hides
                // it after either action.
                Pic_delete_progress.Visible = true;
                _action = "Delete";
                // If possible, dont begin a new thread
                if (!Delete_file_Routine.IsBusy)
                    // Start the asynchronous operation.
                    Delete_file_Routine.RunWorkerAsync();

                break;
        }

        return true;
    }

    /// <summary>
    /// Deletes or quarantines the file.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs" /> instance containing the event data.</param>
    private void Delete_or_qurantine_file(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // If _action matches neither case, no file work is done, yet the path is still removed
        // from ScanState.Detections.
        switch (_action)
        {
            case "Quarantine":
                {
                    // Create an XML document to represent the quarantine file list
                    XmlDocument xDoc = new XmlDocument();

                    // Load the quarantine file list stored within the specified file
                    var reader = new XmlTextReader(template.Variables.Quarantine_filestorer + @"\bl_quarantines.bli");
                    // With no resolver, DTDs and external entities referenced by the list file are
                    // not fetched.
                    reader.XmlResolver = null;
                    xDoc.Load(reader);

                    // Close the reader
                    reader.Close();

                    // Create an XML document fragment to Fragment the quarantine file entry with the same parent node
                    XmlDocumentFragment Fragment = xDoc.CreateDocumentFragment();

                    // Create quarantine entry
                    Fragment.InnerXml = @"<file>" + Environment.NewLine + "\t\t\t<id>" + System.Security.SecurityElement.Escape(_id) + "</id>" + Environment.NewLine + "\t\t\t<fl>" + System.Security.SecurityElement.Escape(Path.GetFileName(_scanPathfile)) + "</fl>" + Environment.NewLine + "\t\t\t<dr>" + System.Security.SecurityElement.Escape(_scanPathfile) + "</dr>" + Environment.NewLine + "\t\t\t<isreg>0</isreg>" + Environment.NewLine + "\t\t\t<isdir>0</isdir>" + Environment.NewLine + "\t\t</file>";

                    // Insert the file node (file) within the result XML node
                    XmlNode Parent_node = xDoc.DocumentElement;
                    // Appends the entry as the root's last child. If the root is empty, LastChild
                    // is null and InsertAfter puts the entry first, so an empty list also works.
                    Parent_node.InsertAfter(Fragment, Parent_node.LastChild);

                    // Save the file
                    xDoc.Save(template.Variables.Quarantine_filestorer + @"\bl_quarantines.bli");

                    // Recorded only after the save succeeds; a load or save exception ends DoWork
                    // before this line.
                    ScanState.Quarantined.Add(_id); //add module to quarantined module list

                    break;
                }

            case "Delete":
                {
                    // Processes whose image path matches the file are ended first, so the delete
                    // is not blocked by a running copy.
                    var current_process = Brivevex_lbl.Kill_file.GetProcessesByPath(_scanPathfile);

                    // Shut down any processes
                    foreach (var process in current_process)
                    {
                        if (!process.HasExited)
                            process.Kill();
                        // Waiting after Kill makes sure each process has ended before the delete;
                        // for a process that already exited, it returns at once.
                        process.WaitForExit();
                    }

                    Thread.Sleep(1000);

                    // The counter update and the delete share one try. A counter that cannot be
                    // read or parsed skips the delete too, and any delete failure is swallowed.
                    try
                    {
                        // Update detection statistic in detectionhistory.ini
                        long Scan_file_delete_count_Int = long.Parse(template.Variables.detectionhistory.IniReadValue("Detectionhistory", "Scan_file_delete_count")) + 1;
                        template.Variables.detectionhistory.IniWriteValue("Detectionhistory", "Scan_file_delete_count", Convert.ToString(Scan_file_delete_count_Int));
                        // The count is raised before this call, so it also grows when the delete
                        // itself throws.
                        File.Delete(_scanPathfile);
                    }
                    catch
                    {
                    }

                    break;
                }
        }

        // Remove the file from the list
        ScanState.Detections.Remove(_scanPathfile);

        // Wait for any system to pick up the changes
        Thread.Sleep(1000);
    }

    /// <summary>
    /// Removes the item once its file is deleted or quarantined.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
    private void Delete_or_qurantine_file(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // Hide the control.
        Pic_delete_progress.Visible = false;

        // Destroy the control.
        Dispose();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        // The base class disposes the child controls and removes this control from its parent.
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        label_Filepath = new System.Windows.Forms.Label();
        label_file_name = new System.Windows.Forms.Label();
        Left_wall_lbl = new System.Windows.Forms.Panel();
        Right_wall_lbl = new System.Windows.Forms.Panel();
        Pnl_Open_Delete_Quarantine_options = new System.Windows.Forms.Panel();
        Open_propeties_Link = new System.Windows.Forms.LinkLabel();
        Pic_delete_progress = new System.Windows.Forms.PictureBox();
        SeparatorLabel = new System.Windows.Forms.Label();
        QuarantineRoutine = new System.Windows.Forms.LinkLabel();
        DeleteRoutine = new System.Windows.Forms.LinkLabel();
        Pnl_Horizontal_seperator = new System.Windows.Forms.Panel();
        Pnl_Open_Delete_Quarantine_options.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)Pic_delete_progress).BeginInit();
        SuspendLayout();
        // 
        // label_Filepath
        // 
        label_Filepath.AutoEllipsis = true;
        label_Filepath.BackColor = System.Drawing.Color.White;
        label_Filepath.Dock = System.Windows.Forms.DockStyle.Top;
        label_Filepath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        label_Filepath.Location = new System.Drawing.Point(5, 15);
        label_Filepath.Name = "label_Filepath";
        label_Filepath.Size = new System.Drawing.Size(300, 15);
        label_Filepath.TabIndex = 120;
        label_Filepath.Text = "*";
        // 
        // label_file_name
        // 
        label_file_name.AutoEllipsis = true;
        label_file_name.BackColor = System.Drawing.Color.White;
        label_file_name.Dock = System.Windows.Forms.DockStyle.Top;
        label_file_name.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        label_file_name.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        label_file_name.Location = new System.Drawing.Point(5, 0);
        label_file_name.Name = "label_file_name";
        label_file_name.Size = new System.Drawing.Size(300, 15);
        label_file_name.TabIndex = 125;
        label_file_name.Text = "*";
        // 
        // Left_wall_lbl
        // 
        Left_wall_lbl.BackColor = System.Drawing.Color.Transparent;
        Left_wall_lbl.Dock = System.Windows.Forms.DockStyle.Left;
        Left_wall_lbl.Location = new System.Drawing.Point(0, 0);
        Left_wall_lbl.Name = "Left_wall_lbl";
        Left_wall_lbl.Size = new System.Drawing.Size(5, 50);
        Left_wall_lbl.TabIndex = 129;
        // 
        // Right_wall_lbl
        // 
        Right_wall_lbl.BackColor = System.Drawing.Color.Transparent;
        Right_wall_lbl.Dock = System.Windows.Forms.DockStyle.Right;
        Right_wall_lbl.Location = new System.Drawing.Point(305, 0);
        Right_wall_lbl.Name = "Right_wall_lbl";
        Right_wall_lbl.Size = new System.Drawing.Size(5, 50);
        Right_wall_lbl.TabIndex = 130;
        // 
        // Pnl_Open_Delete_Quarantine_options
        // 
        Pnl_Open_Delete_Quarantine_options.BackColor = System.Drawing.Color.Transparent;
        Pnl_Open_Delete_Quarantine_options.Controls.Add(Open_propeties_Link);
        Pnl_Open_Delete_Quarantine_options.Controls.Add(Pic_delete_progress);
        Pnl_Open_Delete_Quarantine_options.Controls.Add(SeparatorLabel);
        Pnl_Open_Delete_Quarantine_options.Controls.Add(QuarantineRoutine);
        Pnl_Open_Delete_Quarantine_options.Controls.Add(DeleteRoutine);
        Pnl_Open_Delete_Quarantine_options.Dock = System.Windows.Forms.DockStyle.Fill;
        Pnl_Open_Delete_Quarantine_options.Location = new System.Drawing.Point(5, 30);
        Pnl_Open_Delete_Quarantine_options.Name = "Pnl_Open_Delete_Quarantine_options";
        Pnl_Open_Delete_Quarantine_options.Size = new System.Drawing.Size(300, 19);
        Pnl_Open_Delete_Quarantine_options.TabIndex = 133;
        // 
        // Open_propeties_Link
        // 
        Open_propeties_Link.ActiveLinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
        Open_propeties_Link.AutoEllipsis = true;
        Open_propeties_Link.AutoSize = true;
        Open_propeties_Link.BackColor = System.Drawing.Color.White;
        Open_propeties_Link.DisabledLinkColor = System.Drawing.Color.FromArgb(64, 64, 64);
        Open_propeties_Link.Dock = System.Windows.Forms.DockStyle.Left;
        Open_propeties_Link.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Open_propeties_Link.ForeColor = System.Drawing.Color.CornflowerBlue;
        Open_propeties_Link.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        Open_propeties_Link.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        Open_propeties_Link.LinkColor = System.Drawing.Color.CornflowerBlue;
        Open_propeties_Link.Location = new System.Drawing.Point(96, 0);
        Open_propeties_Link.Name = "Open_propeties_Link";
        Open_propeties_Link.Size = new System.Drawing.Size(56, 13);
        Open_propeties_Link.TabIndex = 140;
        Open_propeties_Link.TabStop = true;
        Open_propeties_Link.Text = "Egenskaber";
        Open_propeties_Link.VisitedLinkColor = System.Drawing.Color.CornflowerBlue;
        Open_propeties_Link.Click += Process_File;
        // 
        // Pic_delete_progress
        // 
        Pic_delete_progress.Image = ItemPictures.Deleting();
        Pic_delete_progress.Location = new System.Drawing.Point(238, 6);
        Pic_delete_progress.MaximumSize = new System.Drawing.Size(60, 9);
        Pic_delete_progress.Name = "Pic_delete_progress";
        Pic_delete_progress.Size = new System.Drawing.Size(60, 9);
        Pic_delete_progress.TabIndex = 139;
        Pic_delete_progress.TabStop = false;
        Pic_delete_progress.Visible = false;
        // 
        // SeparatorLabel
        // 
        SeparatorLabel.AutoEllipsis = true;
        SeparatorLabel.AutoSize = true;
        SeparatorLabel.BackColor = System.Drawing.Color.White;
        SeparatorLabel.Dock = System.Windows.Forms.DockStyle.Left;
        SeparatorLabel.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        SeparatorLabel.ForeColor = System.Drawing.Color.Silver;
        SeparatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        SeparatorLabel.Location = new System.Drawing.Point(85, 0);
        SeparatorLabel.Name = "separator3";
        SeparatorLabel.Size = new System.Drawing.Size(11, 13);
        SeparatorLabel.TabIndex = 137;
        SeparatorLabel.Text = "|";
        SeparatorLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // QuarantineRoutine
        // 
        QuarantineRoutine.ActiveLinkColor = System.Drawing.Color.CornflowerBlue;
        QuarantineRoutine.AutoEllipsis = true;
        QuarantineRoutine.AutoSize = true;
        QuarantineRoutine.BackColor = System.Drawing.Color.White;
        QuarantineRoutine.Dock = System.Windows.Forms.DockStyle.Left;
        QuarantineRoutine.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        QuarantineRoutine.ForeColor = System.Drawing.Color.CornflowerBlue;
        QuarantineRoutine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        QuarantineRoutine.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        QuarantineRoutine.LinkColor = System.Drawing.Color.CornflowerBlue;
        QuarantineRoutine.Location = new System.Drawing.Point(46, 0);
        QuarantineRoutine.Name = "QuarantineRoutine";
        QuarantineRoutine.Size = new System.Drawing.Size(39, 13);
        QuarantineRoutine.TabIndex = 136;
        QuarantineRoutine.TabStop = true;
        QuarantineRoutine.Text = "<Cure>";
        QuarantineRoutine.VisitedLinkColor = System.Drawing.Color.CornflowerBlue;
        QuarantineRoutine.Click += Process_File;
        // 
        // DeleteRoutine
        // 
        DeleteRoutine.ActiveLinkColor = System.Drawing.Color.CornflowerBlue;
        DeleteRoutine.AutoEllipsis = true;
        DeleteRoutine.AutoSize = true;
        DeleteRoutine.BackColor = System.Drawing.Color.White;
        DeleteRoutine.Dock = System.Windows.Forms.DockStyle.Left;
        DeleteRoutine.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        DeleteRoutine.ForeColor = System.Drawing.Color.CornflowerBlue;
        DeleteRoutine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        DeleteRoutine.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        DeleteRoutine.LinkColor = System.Drawing.Color.CornflowerBlue;
        DeleteRoutine.Location = new System.Drawing.Point(0, 0);
        DeleteRoutine.Name = "DeleteRoutine";
        DeleteRoutine.Size = new System.Drawing.Size(46, 13);
        DeleteRoutine.TabIndex = 132;
        DeleteRoutine.TabStop = true;
        DeleteRoutine.Text = "Slet & Luk";
        DeleteRoutine.VisitedLinkColor = System.Drawing.Color.CornflowerBlue;
        DeleteRoutine.Click += Process_File;
        // 
        // Pnl_Horizontal_seperator
        // 
        Pnl_Horizontal_seperator.BackColor = System.Drawing.Color.White;
        Pnl_Horizontal_seperator.Dock = System.Windows.Forms.DockStyle.Bottom;
        Pnl_Horizontal_seperator.Location = new System.Drawing.Point(5, 49);
        Pnl_Horizontal_seperator.Name = "Pnl_Horizontal_seperator";
        Pnl_Horizontal_seperator.Size = new System.Drawing.Size(300, 1);
        Pnl_Horizontal_seperator.TabIndex = 132;
        // 
        // QuarantineItemControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        Controls.Add(Pnl_Open_Delete_Quarantine_options);
        Controls.Add(Pnl_Horizontal_seperator);
        Controls.Add(label_Filepath);
        Controls.Add(label_file_name);
        Controls.Add(Right_wall_lbl);
        Controls.Add(Left_wall_lbl);
        Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        MinimumSize = new System.Drawing.Size(310, 50);
        Name = "QuarantineItemControl";
        Size = new System.Drawing.Size(310, 50);
        Pnl_Open_Delete_Quarantine_options.ResumeLayout(false);
        Pnl_Open_Delete_Quarantine_options.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)Pic_delete_progress).EndInit();
        ResumeLayout(false);
    }

    #endregion Windows Form Designer generated code
}
