/*
 * Hosts the main MDI window of a colorimeter application. It keeps one ProjectManager in _pm,
 * shows its project, experiment and sequence tree in tvProjects, and routes menu, toolbar and
 * context-menu actions to that manager. Edits go through SaveProject, which writes at once when
 * the project already has a file and otherwise only marks it Dirty. ConfirmCloseProject checks
 * that flag before the project is replaced or the window closes. Reading windows open as MDI
 * children one at a time, tracked in _sequenceForm and cleared when they close. On load the form
 * localizes itself, opens a project from the command line or the last saved file, and starts a
 * background worker that refreshes the live reading panel about ten times a second.
 */
#region Using	

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using System.Runtime.InteropServices;
using System.IO;

using Colorimeter;
using Colorimeter.Components;
using Colorimeter.Components.Localization;
using Colorimeter.SubForms;
using Colorimeter.SubForms.Dialogs;
using Colorimeter.Includes;
using Colorimeter.CustomControls;
using Colorimeter.Connector;

#endregion Using
namespace Colorimeter
{
	/// <summary>
	/// Implements ILocalizedForm through Localize, which the language menu handlers call after
	/// storing a new culture, so every label and the disconnected message are read again from
	/// Localization.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form, ILocalizedForm
	{
		
		#region Variables and members
		
		/// <summary>
		/// The one open reading window, or null when none is open. LaunchTimedForm and
		/// LaunchUntimedForm refuse to open another while it is set, and sequenceForm_FormClosed
		/// disposes it and sets it back to null.
		/// </summary>
		private System.Windows.Forms.Form _sequenceForm;
		
		/// <summary>
		/// Current project. MainForm_Load sets it before the reading worker starts, and the new,
		/// load and import actions replace it. The handlers assume it is non-null, which holds
		/// after Load because a failed load falls back to a new ProjectManager.
		/// </summary>
		private ProjectManager _pm;
		
		/// <summary>
		/// Read-only access to the current manager for code outside this form. It returns whatever
		/// _pm holds at the moment of the call, so callers should read it again after a project is
		/// replaced.
		/// </summary>
		public ProjectManager PM
		{
			get
			{
				return _pm;
			}
		}
		
		/// <summary>
        /// If the project manager's record for the project is indicative that the project
        /// has been previously saved, it is saved, otherwise the project is marked as dirty,
		/// i.e. it needs to be saved
        /// </summary>
		private void SaveProject()
		{
			// Saved means the project already has a file, so the parameterless SaveProject can
			// write to it with no dialog. An unsaved project is only flagged Dirty, and that flag
			// is what ConfirmCloseProject checks before discarding it.
			if(_pm.Saved)
			{
				_pm.SaveProject();
			}
			else
			{
				_pm.Dirty = true;
			}
			
		}
		
		/// <summary>
		/// Changes the title of the window
		/// </summary>
		/// <param name="title">Title by which to name the form</param>
		private void ChangeTitle(string title)
		{
			// Example: with title "C:\data\run.mpr" the caption becomes the localized application
			// name followed by " (C:\data\run.mpr)". Callers pass either a file path or the
			// localized new-project text.
			this.Text = Localization.GetString("JalnerelColorimeter") + " (" + title + ")";
		}
		
		/// <summary>
		/// Loads the icons from the embedded resources and inserts them into the specified
		/// form elements
		/// </summary>
		private void LoadIcons()
		{
			// Fills ilIcons from the embedded resources first, because every lookup below is by
			// resource name. The ImageList key indexer yields null for a name it does not hold,
			// which leaves that item without an image.
			Utilities.LoadIcons(this.ilIcons);
			
			// Gives the tree view the same image list, so its nodes can use these icons.
			this.tvProjects.ImageList = ilIcons;
			
			// These images replace the toolbar images loaded from form resources in
			// InitializeComponent, and the matching menu items get the same icons.
			this.tsbTimedReading.Image = ilIcons.Images["Colorimeter.Icons.TimedSequence.ico"];
			
			this.tsbUnTimedReading.Image = ilIcons.Images["Colorimeter.Icons.UntimedSequence.ico"];
			
			this.timedToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.TimedSequence.ico"];
			
			this.untimedToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.UntimedSequence.ico"];
			
			this.exitToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Exit.ico"];
			
			this.loadProjectToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Load.ico"];

			this.saveProjectToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Save.ico"];

			this.importXMLFileToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Import.ico"];
			
			this.exportXMLFileToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Export.ico"];
			
			this.newProjectToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.New.ico"];
		
			// Flag icons for the language menu, one for each culture set by the language click
			// handlers.
			this.englishToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.gb.ico"];
			
			this.netherlandsToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.nl.ico"];
			
			this.frenchToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.fr.ico"];
			
			this.germanToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.de.ico"];
			
			this.italianToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.it.ico"];
			
			this.spanishToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.es.ico"];
			
			this.irishToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.ie.ico"];
			
			this.welshToolStripMenuItem.Image = ilIcons.Images["Colorimeter.Icons.Flags.cy.ico"];
		}
				
		/// <summary>
		/// Confirm the user wishes to close the current project before closing. If the project isn't saved,
		/// the user will be prompted with a YES / NO meassage box with the specified message.
		/// If yes, the project is saved, if no it is not, and if cancel is clicked it returns false
		/// </summary>
		/// <param name="message">Message to display the the user before closing</param>
		/// <returns>A bool indicating wether or no the project was closed</returns>
		private bool ConfirmCloseProject(string message)
		{
			// The prompt appears only for a project that has never been given a file and has
			// unsaved edits. Edits made through this form's handlers on a project with a file are
			// written at once by SaveProject, and an untouched new project is let go without
			// asking.
			if(!_pm.Saved && _pm.Dirty == true)
			{
				switch(System.Windows.Forms.MessageBox.Show(message, "Project not saved.", 
					MessageBoxButtons.YesNoCancel, 
					MessageBoxIcon.Exclamation))
				{
					case DialogResult.Yes:
						// Yes means save first: the user picks a file, and the caller may go ahead
						// only if that save reports success.
						this.dialogSaveFile.Filter = "Jalnerel Project (*.mpr)|*.mpr";
						this.dialogSaveFile.FileName = "";
						if(this.dialogSaveFile.ShowDialog() == DialogResult.OK)
						{
							// A save that fails also returns false, so nothing is lost.
							return _pm.SaveProject(dialogSaveFile.FileName);
						}
						else
						{
							// Cancelling the save dialog keeps the current project open, just as
							// Cancel on the message box does.
							return false;
						}
					
					case DialogResult.No:
						// No discards the unsaved changes and lets the caller go ahead.
						return true;
					
					case DialogResult.Cancel:
						return false;
					
					default:
						// Any other dialog result keeps the project open.
						return false;
				}
			}
			else
			{
				// There is nothing unsaved to lose, so the caller may proceed.
				return true;
			}
		}
		
		/// <summary>
		/// Attempts to find the guid of the selected experiment in the project tree. On success it populates the
		/// guid and returns true. If the attempt fails it returns false and the guid is undetermined
		/// </summary>
		/// <param name="g">The guid of the experiment, on success</param>
		/// <returns>Bool indicating success</returns>
		private bool GetCurrentExperiment(ref Guid g)
		{
			// A node name gives the node kind in its first character: P for project, E for
			// experiment, S for sequence. From the third character on it holds a Guid, and
			// Substring(2) skips the character in between.
			TreeNode theNode = this.tvProjects.SelectedNode;
			
			// If we don't have a selected node, retrieve the id from the first experiment
			if(theNode == null)
			{
				// With nothing selected, the first experiment of the project is the default, if
				// there is one.
				if(_pm.ExperimentsCount > 0)
				{
					g = _pm.GetExperiments()[0].Id;
					return true;
				}
				else
				{
					return false;
				}
			}
			
			// Otherwise check for a node description, and look for an experiment node
			if(theNode.Name.Substring(0, 1) == "P")
			{
				// If the node is the project node, retrieve the id from the first experiment
				if(_pm.ExperimentsCount > 0)
				{
					g = _pm.GetExperiments()[0].Id;
					return true;
				}
				else
				{
					return false;
				}
			}
			else if(theNode.Name.Substring(0, 1) == "E")
			{
				// If the description node is an experiment node, retrievethe id from the node
				g = new Guid(theNode.Name.Substring(2));
				return true;
			}
			else if(theNode.Name.Substring(0, 1) == "S")
			{
				// It the node is a sequence node, retrieve the id from the parent node
				g = _pm.GetExperimentForSequence(new Guid(theNode.Name.Substring(2)));
				return true;
			}
			else
			{
				// Any other first character yields no experiment, and the callers then use the
				// constructor that takes no experiment id.
				return false;
			}
		}
		
		/// <summary>
		/// Launches the Timed Reading dialog box
		/// </summary>
		private void LaunchTimedForm()
		{
			// The selection is resolved before the checks below, and b decides which
			// ContinuousReading constructor is used.
			Guid g = new Guid();
			bool b = GetCurrentExperiment(ref g);
            // Continuous readings need a connected instrument. If the current reading reports On
            // as false, the localized disconnected text set by Localize is shown and no window
            // opens.
            if (!cpMain.GetColourimeterReading().On)
            {
                MessageBox.Show(DISCONNECTED_TEXT);
            }
            else
            {
                // Only one reading window may be open at a time. The guard is released again in
                // sequenceForm_FormClosed.
                if (this._sequenceForm != null)
                {
                    MessageBox.Show(Localization.GetString("ErrorOneReadingAtATime"));
                }
                else
                {
                    // At least one experiment must exist, since results are stored under an
                    // experiment id (see SaveResults).
                    if (_pm.ExperimentsCount == 0)
                    {
                        MessageBox.Show(Localization.GetString("ErrorMustCreateExperiment"));
                    }
                    else
                    {
                        if (b == true)
                        {
                            // If an experiment was found, the form gets its id; otherwise it is
                            // built without one.
                            _sequenceForm = new ContinuousReading(g);
                        }
                        else
                        {
                            _sequenceForm = new ContinuousReading();
                        }
                        // MdiParent makes the window a child of this MDI container. The FormClosed
                        // handler attached after Show is what resets the one-window guard.
                        _sequenceForm.MdiParent = this;
                        _sequenceForm.Show();
                        // Add an event handler for the form closing
                        _sequenceForm.FormClosed +=
                            new System.Windows.Forms.FormClosedEventHandler(sequenceForm_FormClosed);
                    }
                }
            }
		}
		
		/// <summary>
		/// Launches the Untimed Reading dialog box
		/// </summary>
		private void LaunchUntimedForm()
		{
			// Unlike LaunchTimedForm, this method makes no connection check. The current On state
			// is passed to SeperateEvents, so the window opens whether or not the instrument is
			// connected.
			Guid g = new Guid();
			bool b = GetCurrentExperiment(ref g);
			
			if(this._sequenceForm != null)
			{
				MessageBox.Show(Localization.GetString("ErrorOneReadingAtATime"));
			}
			else
			{
				if(_pm.ExperimentsCount == 0)
				{
					MessageBox.Show(Localization.GetString("ErrorMustCreateExperiment"));
				}
				else
				{
					if(b == true)
					{
						_sequenceForm = new SeperateEvents(this.cpMain.GetColourimeterReading().On, g);
					}
					else
					{
						_sequenceForm = new SeperateEvents(this.cpMain.GetColourimeterReading().On);
					}
					_sequenceForm.MdiParent = this;
					_sequenceForm.Show();
					// Add an event handler for the form closing
					_sequenceForm.FormClosed += 
						new System.Windows.Forms.FormClosedEventHandler(sequenceForm_FormClosed);
				}
			}
		}
		
		/// <summary>
		/// Saves the sequence passed to it under the specified experiment in the project manager.
		/// The project is then saved
		/// </summary>
		/// <param name="s">Sequence to be saved in the project</param>
		/// <param name="exId">Experiment under which the sequence should be saved</param>
		public void SaveResults(Sequence s, Guid exId)
		{	
			// The sequence is added first and the project saved after, so with a project file the
			// new sequence is written at once. Without a file, the project is flagged Dirty for
			// the close prompt.
			_pm.AddSequence(exId, s);
			SaveProject();
		}
		
		#endregion Variables and Members
		
		#region Constructor, Destructor and Disposer

		/// <summary>
		/// Only the first command-line argument is used, as a project file to open in
		/// MainForm_Load.
		/// </summary>
		public MainForm(string[] Args)
		{
			// Required by designer
			InitializeComponent();

			// With no arguments _initialFile stays string.Empty, which MainForm_Load reads as no
			// file given.
			if(Args.Length != 0)
			{
				_initialFile = Args[0];
			}
		}

		#endregion Constructor, Destructor and Disposer

		#region Event Handlers

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Localize runs first, so ChangeTitle and the disconnected message use the strings of
			// the stored culture.
			Localize();
		
			ChangeTitle(Localization.GetString("NewProject"));
			
			LoadIcons();
			
			// Sets the reading panel's width to the width of the upper panel of the split
			// container; splProjects_SplitterMoved does the same after each drag.
			this.cpMain.Width = this.scMain.Panel1.ClientRectangle.Width;
			
			// If we have an initial file, we load it. If we don't we create a new project
			// manager
			if(_initialFile != String.Empty)
			{
				// A command-line file takes precedence. If it cannot be loaded, the else-if below
				// is skipped, so the last saved file is not tried and a new project is created
				// instead.
				_pm = ProjectManager.LoadProject(_initialFile, tvProjects);
				if(_pm != null)
				{
					ChangeTitle(_initialFile);
				}
			}
			else if(RegistryManager.GetLastSavedFilename() != "" && System.IO.File.Exists(RegistryManager.GetLastSavedFilename()))
			{
				// Otherwise the last saved file name from the registry is used, but only if it is
				// non-empty and the file still exists on disk.
				_pm = ProjectManager.LoadProject(RegistryManager.GetLastSavedFilename(), tvProjects);
				if(_pm != null)
				{
					ChangeTitle(RegistryManager.GetLastSavedFilename());
				}
			}
			// A file that cannot be read leaves a new project in its place
			if(_pm == null)
			{
				// Every path leaves _pm set before the reading worker starts.
				_pm = new ProjectManager(tvProjects);
			}
		
			// Starts the endless polling loop in bwProcessReadings_DoWork. It is started once
			// here, and this form never stops it.
			bwProcessReadings.RunWorkerAsync();
		}
		
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Send confirmation to user if necessary
			e.Cancel = !ConfirmCloseProject(Localization.GetString("ErrorExitWithoutSaving"));
			// ConfirmCloseProject returning false cancels the close. The connector singleton is
			// disposed only when the close goes ahead, so a cancelled exit keeps the instrument
			// connection.
			if(!e.Cancel)
			{
				ColorimeterConnectorSingleton.Instance.Dispose();
			}
		}
		
		private void sequenceForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Dispose of the form, and prepare the form variable for the next sequence
			this._sequenceForm.Dispose();
			// Setting the field to null opens the guard checked by LaunchTimedForm and
			// LaunchUntimedForm again.
			this._sequenceForm = null;
		}
		
		/// <summary>
		/// Raised when the user drags splProjects, which changes the width of the docked split
		/// container.
		/// </summary>
		private void splProjects_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// Ensure the Colourimeter Panel fills the left panel
			this.cpMain.Width = this.scMain.Panel1.ClientRectangle.Width;
		}		

		/// <summary>
		/// Close raises FormClosing, where the unsaved-project prompt can still cancel the exit.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Closing asks the user to confirm exit if necessary, in MainForm_FormClosing
			this.Close();
		}
		
		private void timedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchTimedForm();
		}

		private void untimedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchUntimedForm();
		}
		
		private void importXMLFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Ask the user to confirm creation of a new ProjectManager if necessary
			if(ConfirmCloseProject(Localization.GetString("ErrorSaveBeforeImportingXML")))
			{
				// Present the user with an open file dialog. If confirmed, try to load a project
				// from that file
				this.dialogOpenFile.Filter = "XML Files (*.xml)|*.xml";
				// FileName is cleared so the dialog does not prefill the previous path or the
				// designer's default name.
				this.dialogOpenFile.FileName = "";
				if(this.dialogOpenFile.ShowDialog() == DialogResult.OK)
				{
					// ImportXMLFile returns null on failure, and _pm is then left as it was. On
					// success the window title is left unchanged.
					ProjectManager pm = ProjectManager.ImportXMLFile(dialogOpenFile.FileName, this.tvProjects);
					// If the attempt succeeds, update the ProjectManager variable
					if(pm != null)
					{
						_pm = pm;
					}
				}
			}
		}
		
		private void exportXMLFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Present the user with a save file dialog. On confirmation export project to
			// specified file
			this.dialogSaveFile.Filter = "XML Files (*.xml)|*.xml";
			this.dialogSaveFile.FileName = "";
			if(this.dialogSaveFile.ShowDialog() == DialogResult.OK)
			{
				// Export writes the current project to the chosen file without the unsaved-project
				// prompt.
				_pm.ExportXMLFile(dialogSaveFile.FileName);
			}
		}
		
		private void loadProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Ask the user to confirm creation of a new ProjectManager if necessary
			if(ConfirmCloseProject(Localization.GetString("ErrorSaveBeforeLoadingNew")))
			{
				// Present the user with an open file dialog. If confirmed, try to load a project
				// from that file
				this.dialogOpenFile.Filter = "Jalnerel Project Files (*.mpr)|*.mpr";
				this.dialogOpenFile.FileName = "";
				if(this.dialogOpenFile.ShowDialog() == DialogResult.OK)
				{
					// LoadProject returns null when the file cannot be loaded. Only a successful
					// load replaces _pm and the title.
					ProjectManager pm = ProjectManager.LoadProject(this.dialogOpenFile.FileName, this.tvProjects);
					// If the attempt succeeds, update the ProjectManager variable
					if(pm != null)
					{
						_pm = pm;
						ChangeTitle(this.dialogOpenFile.FileName);
					}
				}
			}
		}
		
		private void saveProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{			
			// If the project has been saved before, save it
			if(_pm.Saved)
			{
				// The project already has a file, so it is written with no dialog.
				_pm.SaveProject();
			}
			else
			{
				// If it hasn't, present the user with a save file dialog
				this.dialogSaveFile.Filter = "Jalnerel Project (*.mpr)|*.mpr";
				this.dialogSaveFile.FileName = "";
				if(this.dialogSaveFile.ShowDialog() == DialogResult.OK)
				{
					// if they click ok, save it to the file specified
					if(_pm.SaveProject(dialogSaveFile.FileName))
					{
						// The title changes only when SaveProject reports success.
						ChangeTitle(dialogSaveFile.FileName);
					}
				}
			}
		}
		
		private void saveProjectAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Present the user with a save file dialog
			this.dialogSaveFile.Filter = "Jalnerel Project (*.mpr)|*.mpr";
			this.dialogSaveFile.FileName = "";
			// Save As always prompts, even for a project that already has a file. On success the
			// title shows the new path.
			if(this.dialogSaveFile.ShowDialog() == DialogResult.OK)
			{
				if(_pm.SaveProject(dialogSaveFile.FileName))
				{
					ChangeTitle(dialogSaveFile.FileName);
				}
			}
		}

		private void newProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Ask the user to confirm creation of a new ProjectManager if necessary
			if(this.ConfirmCloseProject(Localization.GetString("ErrorSaveBeforeCreatingNew")))
			{
				// Create an instance of the rename no description form, set the name to the default
				// new project name
				Colorimeter.SubForms.Dialogs.RenameNoDescriptionDialog renameDialog = new RenameNoDescriptionDialog();
				// The dialog opens with the localized default name filled in.
				renameDialog.NewName = Localization.GetString("NewProject");
				// Show the dialog, and if confirmed, create a new project
				if(renameDialog.ShowDialog() == DialogResult.OK)
				{
					// The old manager is replaced only after OK, so Cancel in the dialog leaves
					// the current project as it was, even though closing it was confirmed.
					_pm = new ProjectManager(this.tvProjects);
					_pm.RenameProject(renameDialog.NewName);
					// The title shows the lower-cased localized new-project text. The name the
					// user typed goes to the project through RenameProject.
					ChangeTitle(Localization.GetString("NewProject").ToLower());
				}
				// Disposed on both outcomes, because a form shown with ShowDialog is not disposed
				// when it closes.
				renameDialog.Dispose();
			}
		}

		private void tsbTimedReading_Click(object sender, System.EventArgs e)
		{
			LaunchTimedForm();
		}

		private void tsbUnTimedReading_Click(object sender, System.EventArgs e)
		{
			LaunchUntimedForm();
		}
		
		private void newExperimentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The true argument is passed only here, when creating an experiment; the rename
			// handlers pass false.
			RenameDialog renameDialog = new RenameDialog(Colorimeter.SubForms.Dialogs.RenameDialog.RenameType.EXPERIMENT, true);
			if(renameDialog.ShowDialog() == DialogResult.OK)
			{
				// The new experiment goes into the project, which SaveProject then either writes
				// or flags Dirty.
				_pm.AddExperiment(new Experiment(renameDialog.NewName, renameDialog.NewDescription));
				SaveProject();
			}
			renameDialog.Dispose();
		}

		private void renameProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Colorimeter.SubForms.Dialogs.RenameNoDescriptionDialog renameDialog = new RenameNoDescriptionDialog();
			// The dialog starts from the current project name in _pm.P.
			renameDialog.NewName = _pm.P.Name;
			if(renameDialog.ShowDialog() == DialogResult.OK)
			{
				_pm.RenameProject(renameDialog.NewName);
				SaveProject();
			}
			renameDialog.Dispose();
		}

		private void newContinuousReadingToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchTimedForm();
		}

		private void newSeperateEventsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchUntimedForm();
		}

		private void deleteExperimentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// SelectedNode is the node last right-clicked, set by tvProjects_NodeMouseClick before
			// the menu opens. The first-letter check ignores the command for other node kinds.
			TreeNode node = this.tvProjects.SelectedNode;
			if(node.Name.Substring(0, 1) == "E")
			{
				if(MessageBox.Show(Localization.GetString("ErrorConfirmDeleteExperiment"), Localization.GetString("DeleteExperiment"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// When DeleteExperiment returns false, nothing is saved and the not-empty
					// message is shown.
					if(_pm.DeleteExperiment(new Guid(node.Name.Substring(2))))
					{
						SaveProject();
					}
					else
					{
						MessageBox.Show(Localization.GetString("ErrorCannotDeleteNonEmptyExperiment"));
					}
				}
			}
		}

		private void renameExperimentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode node = this.tvProjects.SelectedNode;
			if(node.Name.Substring(0, 1) == "E")
			{
				// Looks up the experiment by the Guid in the node name, so the dialog can start
				// from its current name and description.
				Experiment ex = _pm.GetExperiment(new Guid(node.Name.Substring(2)));
				RenameDialog renameDialog = new RenameDialog(Colorimeter.SubForms.Dialogs.RenameDialog.RenameType.EXPERIMENT,  false);
				renameDialog.NewName = ex.Name;
				renameDialog.NewDescription = ex.Description;
				if(renameDialog.ShowDialog() == DialogResult.OK)
				{
					// Renames by id and then saves. Cancelling leaves the experiment untouched.
					_pm.RenameExperiment(ex.Id, renameDialog.NewName, renameDialog.NewDescription);
					SaveProject();
				}
				renameDialog.Dispose();
			}
		}

		private void deleteSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode node = this.tvProjects.SelectedNode;
			if(node.Name.Substring(0, 1) == "S")
			{
				if(MessageBox.Show(Localization.GetString("ErrorConfirmDeleteSequence"),Localization.GetString("DeleteSequence"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// Runs only after Yes in the confirmation box. SaveProject then either writes
					// the deletion or flags the project Dirty.
					_pm.DeleteSequence(new Guid(node.Name.Substring(2)));
					SaveProject();
				}
			}
		}

		private void renameSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode node = this.tvProjects.SelectedNode;
			if(node.Name.Substring(0, 1) == "S")
			{
				// Decodes the sequence Guid from the node name, as the experiment handlers do, to
				// prefill the dialog.
				Sequence s = _pm.GetSequence(new Guid(node.Name.Substring(2)));
				RenameDialog renameDialog = new RenameDialog(Colorimeter.SubForms.Dialogs.RenameDialog.RenameType.SEQUENCE,  false);
				renameDialog.NewName = s.Name;
				renameDialog.NewDescription = s.Description;
				if(renameDialog.ShowDialog() == DialogResult.OK)
				{
					_pm.RenameSequence(s.Id, renameDialog.NewName, renameDialog.NewDescription);
					SaveProject();
				}
				renameDialog.Dispose();
			}
		}

		private void moveSequenceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode node = this.tvProjects.SelectedNode;
			if(node.Name.Substring(0, 1) == "S")
			{
				Sequence s = _pm.GetSequence(new Guid(node.Name.Substring(2)));	
				// The dialog receives all experiments and the sequence's current experiment. Its
				// Experiment property is then passed to MoveSequence as the target.
				SelectExperiment selectDialog = new SelectExperiment(_pm.GetExperiments(), _pm.GetExperimentForSequence(s.Id));
				
				if(selectDialog.ShowDialog() == DialogResult.OK)
				{
					_pm.MoveSequence(s.Id, selectDialog.Experiment);
					SaveProject();
				}
				selectDialog.Dispose();
			}
		}

		private void englishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each language item stores its culture, then Localize relabels this form and moves
			// the check mark.
			RegistryManager.SetCulture("en-GB");
			this.Localize();
		}

		private void netherlandsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("nl-NL");
			this.Localize();
		}

		private void frenchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("fr-FR");
			this.Localize();
		}

		private void germanToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("de-DE");
			this.Localize();
		}

		private void italianToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("it-IT");
			this.Localize();
		}

		private void spanishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("es-ES");
			this.Localize();
		}

		private void irishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("ga-IE");
			this.Localize();
		}

		private void welshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RegistryManager.SetCulture("cy-GB");
			this.Localize();
		}

		private void tvProjects_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			// If the right mouse button is depressed, select the appropriate context menu
			if(e.Button == MouseButtons.Right)
			{
				// Right-click also selects the node, so the context menu handlers, which read
				// SelectedNode, act on the node under the mouse.
				this.tvProjects.SelectedNode = e.Node;
				try
				{
					// The first character of the node name picks the menu. Any other first
					// character leaves the previous ContextMenuStrip in place. An empty name
					// throws from Substring, and the empty catch swallows that.
					switch(this.tvProjects.SelectedNode.Name.Substring(0, 1))
					{
						case "P":
							this.tvProjects.ContextMenuStrip = this.cmsProject;
							break;
						case "E":
							this.tvProjects.ContextMenuStrip = this.cmsExperiment;
							break;
						case "S":
							this.tvProjects.ContextMenuStrip = this.cmsSequence;
							break;
					}
				}
				catch
				{
				}
			}
		}
		
		private void tvProjects_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			TreeNode node = e.Node;
			Sequence s = null;

			// If a sequence is doubleclicked, show the sequence
			if (node.Name.Substring(0, 1) == "S")
			{
				// Only sequence nodes open a viewer. Each double-click opens a new ShowSequence
				// child, and _sequenceForm does not limit these.
				Guid seqId = new Guid(node.Name.Substring(2));
				s = _pm.GetSequence(seqId);

				// A null result from GetSequence opens nothing.
				if (s != null)
				{
					ShowSequence dialog = new ShowSequence();
					dialog.MdiParent = this;
					dialog.DisplaySequence = s;
					dialog.Show();
				}
			}
		}
		
		private void bwProcessReadings_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            // Runs on a worker thread and never returns. It only wakes the UI through
            // ReportProgress, which works because WorkerReportsProgress is set in
            // InitializeComponent.
            while (true)
            {
                // A bodge - ideally the MainColourimeterWindow reading should be updated automatically
                // when there is a new reading
                bwProcessReadings.ReportProgress(0);
                // A 100 ms pause between reports gives about ten panel refreshes a second.
                System.Threading.Thread.Sleep(100);
            }
		}
		
		private void bwProcessReadings_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// ProgressChanged is raised on the thread that started the worker, here the UI thread
			// in MainForm_Load, so cpMain can be updated directly. The reading comes from the
			// connector singleton, not from the worker.
			this.cpMain.SetColourimeterReading(ColorimeterConnectorSingleton.Instance.Reading);
		}
		#endregion Event Handlers
		
		#region ILocalizedForm Members

		public void Localize()
		{
			// All language items are unchecked first, so exactly one is checked after the switch.
			englishToolStripMenuItem.Checked = false;
			netherlandsToolStripMenuItem.Checked = false;
			frenchToolStripMenuItem.Checked = false;
			germanToolStripMenuItem.Checked = false;
			italianToolStripMenuItem.Checked = false;
			spanishToolStripMenuItem.Checked = false;
			irishToolStripMenuItem.Checked = false;
			welshToolStripMenuItem.Checked = false;
			// Matching uses the two-letter language code, so the region does not matter. For
			// example, cy-GB gives "cy" and checks Welsh, while en-GB or any unlisted language
			// falls to the default and checks English.
			switch(RegistryManager.GetCulture().TwoLetterISOLanguageName.ToLower())
			{
				case "nl":
					netherlandsToolStripMenuItem.Checked = true;
					break;
				case "fr":
					frenchToolStripMenuItem.Checked = true;
					break;
				case "de":
					germanToolStripMenuItem.Checked = true;
					break;
				case "it":
					italianToolStripMenuItem.Checked = true;
					break;
				case "es":
					spanishToolStripMenuItem.Checked = true;
					break;
				case "ga":
					irishToolStripMenuItem.Checked = true;
					break;
				case "cy":
					welshToolStripMenuItem.Checked = true;
					break;
				default:
					englishToolStripMenuItem.Checked = true;
					break;
			}
			// The labels are reloaded for the stored culture. The window caption is not rebuilt
			// here; it changes on the next ChangeTitle call.
			tsbTimedReading.Text = Localization.GetString("ContinuousReadings");
			tsbUnTimedReading.Text = Localization.GetString("SeperateEvents");
			fileToolStripMenuItem.Text = Localization.GetString("File");
			exitToolStripMenuItem.Text = Localization.GetString("Exit");
			readingsToolStripMenuItem.Text = Localization.GetString("TakeReadings");
			timedToolStripMenuItem.Text = Localization.GetString("ContinuousReadings");
			untimedToolStripMenuItem.Text = Localization.GetString("SeperateEvents");
			deleteExperimentToolStripMenuItem.Text = Localization.GetString("DeleteExperiment");
			deleteSequenceToolStripMenuItem.Text = Localization.GetString("DeleteSequence");
			renameExperimentToolStripMenuItem.Text = Localization.GetString("RenameExperiment");
			renameSequenceToolStripMenuItem.Text = Localization.GetString("RenameSequence");
			newContinuousReadingToolStripMenuItem.Text = Localization.GetString("NewContinuousReadings");
			newSeperateEventsToolStripMenuItem.Text = Localization.GetString("NewSeperateEvents");
			moveSequenceToolStripMenuItem.Text = Localization.GetString("MoveSequence");
			renameProjectToolStripMenuItem.Text = Localization.GetString("RenameProject");
			loadProjectToolStripMenuItem.Text = Localization.GetString("LoadProject");
			importXMLFileToolStripMenuItem.Text = Localization.GetString("ImportXML");
			exportXMLFileToolStripMenuItem.Text = Localization.GetString("ExportXML");
			newExperimentToolStripMenuItem.Text = Localization.GetString("NewExperiment");
			saveProjectToolStripMenuItem.Text = Localization.GetString("SaveProject");
			saveProjectAsToolStripMenuItem.Text = Localization.GetString("SaveProjectAs");
			newProjectToolStripMenuItem.Text = Localization.GetString("NewProject");
			changeLanguageToolStripMenuItem.Text = Localization.GetString("ChangeLanguage");
			englishToolStripMenuItem.Text = Localization.GetString("English");
			netherlandsToolStripMenuItem.Text = Localization.GetString("Nederlands");
			frenchToolStripMenuItem.Text = Localization.GetString("French");
			germanToolStripMenuItem.Text = Localization.GetString("German");
			italianToolStripMenuItem.Text = Localization.GetString("Italian");
			spanishToolStripMenuItem.Text = Localization.GetString("Spanish");
			irishToolStripMenuItem.Text = Localization.GetString("Irish");
			welshToolStripMenuItem.Text = Localization.GetString("Welsh");
            // The disconnected message shown by LaunchTimedForm is refreshed here too, replacing
            // its English default.
            DISCONNECTED_TEXT = Localization.GetString("ColorimeterDisconnected");
		}

		#endregion

		#region Windows Forms Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip ssMain;
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStrip tsMain;
		/// <summary>
		/// Project tree that ProjectManager instances receive. The handlers read P, E or S node
		/// names from it.
		/// </summary>
		private System.Windows.Forms.TreeView tvProjects;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// Filled at run time by LoadIcons.
		/// </summary>
		private System.Windows.Forms.ImageList ilIcons;
		private System.Windows.Forms.ToolStripButton tsbTimedReading;
		private System.Windows.Forms.ToolStripButton tsbUnTimedReading;
		/// <summary>
		/// Polls forever once MainForm_Load starts it; see bwProcessReadings_DoWork.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwProcessReadings;
		private System.Windows.Forms.ToolStripMenuItem readingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem timedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem untimedToolStripMenuItem;
		private System.Windows.Forms.SplitContainer scMain;
		private System.Windows.Forms.Splitter splProjects;
		/// <summary>
		/// Live reading panel in the top half of scMain. Its width is matched to that panel in Load
		/// and after each splitter drag.
		/// </summary>
		private Colorimeter.CustomControls.ColourimeterPanel cpMain;
		/// <summary>
		/// The three context menus are swapped onto tvProjects by node kind in
		/// tvProjects_NodeMouseClick.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip cmsProject;
		private System.Windows.Forms.ToolStripMenuItem newExperimentToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmsExperiment;
		private System.Windows.Forms.ToolStripMenuItem deleteExperimentToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmsSequence;
		private System.Windows.Forms.ToolStripMenuItem deleteSequenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameExperimentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameSequenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem newContinuousReadingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newSeperateEventsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moveSequenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importXMLFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportXMLFileToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog dialogOpenFile;
		private System.Windows.Forms.FolderBrowserDialog dialogFolder;
		/// <summary>
		/// Shared by the save, save-as, export and close-prompt paths, each of which resets Filter
		/// and FileName before showing it.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog dialogSaveFile;
		private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveProjectAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem changeLanguageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem netherlandsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem irishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem welshToolStripMenuItem;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container's components, such as the image list and context menus, are
			// disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );	
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.ssMain = new System.Windows.Forms.StatusStrip();
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.loadProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.importXMLFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportXMLFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.untimedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.netherlandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.irishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.welshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbTimedReading = new System.Windows.Forms.ToolStripButton();
			this.tsbUnTimedReading = new System.Windows.Forms.ToolStripButton();
			this.tvProjects = new System.Windows.Forms.TreeView();
			this.ilIcons = new System.Windows.Forms.ImageList(this.components);
			this.bwProcessReadings = new System.ComponentModel.BackgroundWorker();
			this.scMain = new System.Windows.Forms.SplitContainer();
			this.cpMain = new Colorimeter.CustomControls.ColourimeterPanel();
			this.splProjects = new System.Windows.Forms.Splitter();
			this.cmsProject = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newExperimentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsExperiment = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteExperimentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameExperimentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.newContinuousReadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newSeperateEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSequence = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dialogOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.dialogFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.dialogSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.menuMain.SuspendLayout();
			this.tsMain.SuspendLayout();
			this.scMain.Panel1.SuspendLayout();
			this.scMain.Panel2.SuspendLayout();
			this.scMain.SuspendLayout();
			this.cmsProject.SuspendLayout();
			this.cmsExperiment.SuspendLayout();
			this.cmsSequence.SuspendLayout();
			this.SuspendLayout();
			// 
			// ssMain
			// 
			this.ssMain.Location = new System.Drawing.Point(0, 500);
			this.ssMain.Name = "ssMain";
			this.ssMain.Size = new System.Drawing.Size(678, 22);
			this.ssMain.TabIndex = 3;
			this.ssMain.Text = "statusStrip1";
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.readingsToolStripMenuItem,
				this.changeLanguageToolStripMenuItem});
			this.menuMain.Location = new System.Drawing.Point(0, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.Size = new System.Drawing.Size(678, 24);
			this.menuMain.TabIndex = 4;
			this.menuMain.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newProjectToolStripMenuItem,
				this.toolStripSeparator4,
				this.loadProjectToolStripMenuItem,
				this.saveProjectToolStripMenuItem,
				this.saveProjectAsToolStripMenuItem,
				this.toolStripSeparator2,
				this.importXMLFileToolStripMenuItem,
				this.exportXMLFileToolStripMenuItem,
				this.toolStripSeparator3,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// newProjectToolStripMenuItem
			// 
			this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
			this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.newProjectToolStripMenuItem.Text = "NewProject";
			this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
			// 
			// loadProjectToolStripMenuItem
			// 
			this.loadProjectToolStripMenuItem.Name = "loadProjectToolStripMenuItem";
			this.loadProjectToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.loadProjectToolStripMenuItem.Text = "LoadProject";
			this.loadProjectToolStripMenuItem.Click += new System.EventHandler(this.loadProjectToolStripMenuItem_Click);
			// 
			// saveProjectToolStripMenuItem
			// 
			this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
			this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.saveProjectToolStripMenuItem.Text = "SaveProject";
			this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
			// 
			// saveProjectAsToolStripMenuItem
			// 
			this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
			this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.saveProjectAsToolStripMenuItem.Text = "SaveProjectAs";
			this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAsToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
			// 
			// importXMLFileToolStripMenuItem
			// 
			this.importXMLFileToolStripMenuItem.Name = "importXMLFileToolStripMenuItem";
			this.importXMLFileToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.importXMLFileToolStripMenuItem.Text = "ImportXML";
			this.importXMLFileToolStripMenuItem.Click += new System.EventHandler(this.importXMLFileToolStripMenuItem_Click);
			// 
			// exportXMLFileToolStripMenuItem
			// 
			this.exportXMLFileToolStripMenuItem.Name = "exportXMLFileToolStripMenuItem";
			this.exportXMLFileToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.exportXMLFileToolStripMenuItem.Text = "ExportXML";
			this.exportXMLFileToolStripMenuItem.Click += new System.EventHandler(this.exportXMLFileToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// readingsToolStripMenuItem
			// 
			this.readingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.timedToolStripMenuItem,
				this.untimedToolStripMenuItem});
			this.readingsToolStripMenuItem.Name = "readingsToolStripMenuItem";
			this.readingsToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
			this.readingsToolStripMenuItem.Text = "TakeReadings";
			// 
			// timedToolStripMenuItem
			// 
			this.timedToolStripMenuItem.Name = "timedToolStripMenuItem";
			this.timedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.timedToolStripMenuItem.Text = "TimedResults";
			this.timedToolStripMenuItem.Click += new System.EventHandler(this.timedToolStripMenuItem_Click);
			// 
			// untimedToolStripMenuItem
			// 
			this.untimedToolStripMenuItem.Name = "untimedToolStripMenuItem";
			this.untimedToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.untimedToolStripMenuItem.Text = "UntimedResults";
			this.untimedToolStripMenuItem.Click += new System.EventHandler(this.untimedToolStripMenuItem_Click);
			// 
			// changeLanguageToolStripMenuItem
			// 
			this.changeLanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.englishToolStripMenuItem,
				this.netherlandsToolStripMenuItem,
				this.frenchToolStripMenuItem,
				this.germanToolStripMenuItem,
				this.italianToolStripMenuItem,
				this.spanishToolStripMenuItem,
				this.irishToolStripMenuItem,
				this.welshToolStripMenuItem});
			this.changeLanguageToolStripMenuItem.Name = "changeLanguageToolStripMenuItem";
			this.changeLanguageToolStripMenuItem.Size = new System.Drawing.Size(112, 20);
			this.changeLanguageToolStripMenuItem.Text = "ChangeLanguage";
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// netherlandsToolStripMenuItem
			// 
			this.netherlandsToolStripMenuItem.Name = "netherlandsToolStripMenuItem";
			this.netherlandsToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.netherlandsToolStripMenuItem.Text = "Netherlands";
			this.netherlandsToolStripMenuItem.Click += new System.EventHandler(this.netherlandsToolStripMenuItem_Click);
			// 
			// frenchToolStripMenuItem
			// 
			this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
			this.frenchToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.frenchToolStripMenuItem.Text = "French";
			this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
			// 
			// germanToolStripMenuItem
			// 
			this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
			this.germanToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.germanToolStripMenuItem.Text = "German";
			this.germanToolStripMenuItem.Click += new System.EventHandler(this.germanToolStripMenuItem_Click);
			// 
			// italianToolStripMenuItem
			// 
			this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
			this.italianToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.italianToolStripMenuItem.Text = "Italian";
			this.italianToolStripMenuItem.Click += new System.EventHandler(this.italianToolStripMenuItem_Click);
			// 
			// spanishToolStripMenuItem
			// 
			this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
			this.spanishToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.spanishToolStripMenuItem.Text = "Spanish";
			this.spanishToolStripMenuItem.Click += new System.EventHandler(this.spanishToolStripMenuItem_Click);
			// 
			// irishToolStripMenuItem
			// 
			this.irishToolStripMenuItem.Name = "irishToolStripMenuItem";
			this.irishToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.irishToolStripMenuItem.Text = "Irish";
			this.irishToolStripMenuItem.Click += new System.EventHandler(this.irishToolStripMenuItem_Click);
			// 
			// welshToolStripMenuItem
			// 
			this.welshToolStripMenuItem.Name = "welshToolStripMenuItem";
			this.welshToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.welshToolStripMenuItem.Text = "Welsh";
			this.welshToolStripMenuItem.Click += new System.EventHandler(this.welshToolStripMenuItem_Click);
			// 
			// tsMain
			// 
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tsbTimedReading,
				this.tsbUnTimedReading});
			this.tsMain.Location = new System.Drawing.Point(0, 24);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(678, 25);
			this.tsMain.TabIndex = 5;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsbTimedReading
			// 
			this.tsbTimedReading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbTimedReading.Image = ((System.Drawing.Image)(resources.GetObject("tsbTimedReading.Image")));
			this.tsbTimedReading.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbTimedReading.Name = "tsbTimedReading";
			this.tsbTimedReading.Size = new System.Drawing.Size(23, 22);
			this.tsbTimedReading.Text = "TimedResults";
			this.tsbTimedReading.Click += new System.EventHandler(this.tsbTimedReading_Click);
			// 
			// tsbUnTimedReading
			// 
			this.tsbUnTimedReading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbUnTimedReading.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnTimedReading.Image")));
			this.tsbUnTimedReading.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbUnTimedReading.Name = "tsbUnTimedReading";
			this.tsbUnTimedReading.Size = new System.Drawing.Size(23, 22);
			this.tsbUnTimedReading.Text = "UntimedResults";
			this.tsbUnTimedReading.Click += new System.EventHandler(this.tsbUnTimedReading_Click);
			// 
			// tvProjects
			// 
			this.tvProjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvProjects.Location = new System.Drawing.Point(0, 0);
			this.tvProjects.Name = "tvProjects";
			this.tvProjects.Size = new System.Drawing.Size(197, 399);
			this.tvProjects.TabIndex = 6;
			this.tvProjects.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvProjects_NodeMouseClick);
			this.tvProjects.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvProjects_NodeMouseDoubleClick);
			// 
			// ilIcons
			// 
			this.ilIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilIcons.ImageSize = new System.Drawing.Size(16, 16);
			this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// bwProcessReadings
			// 
			this.bwProcessReadings.WorkerReportsProgress = true;
			this.bwProcessReadings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwProcessReadings_DoWork);
			this.bwProcessReadings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwProcessReadings_ProgressChanged);
			// 
			// scMain
			// 
			this.scMain.Dock = System.Windows.Forms.DockStyle.Left;
			this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.scMain.IsSplitterFixed = true;
			this.scMain.Location = new System.Drawing.Point(0, 49);
			this.scMain.Name = "scMain";
			this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// scMain.Panel1
			// 
			this.scMain.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.scMain.Panel1.Controls.Add(this.cpMain);
			// 
			// scMain.Panel2
			// 
			this.scMain.Panel2.Controls.Add(this.tvProjects);
			this.scMain.Size = new System.Drawing.Size(197, 451);
			this.scMain.SplitterDistance = 51;
			this.scMain.SplitterWidth = 1;
			this.scMain.TabIndex = 9;
			// 
			// cpMain
			// 
			this.cpMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cpMain.Location = new System.Drawing.Point(0, 0);
			this.cpMain.Name = "cpMain";
			this.cpMain.Size = new System.Drawing.Size(103, 51);
			this.cpMain.TabIndex = 0;
			// 
			// splProjects
			// 
			this.splProjects.Location = new System.Drawing.Point(197, 49);
			this.splProjects.MinSize = 103;
			this.splProjects.Name = "splProjects";
			this.splProjects.Size = new System.Drawing.Size(3, 451);
			this.splProjects.TabIndex = 11;
			this.splProjects.TabStop = false;
			this.splProjects.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splProjects_SplitterMoved);
			// 
			// cmsProject
			// 
			this.cmsProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newExperimentToolStripMenuItem,
				this.renameProjectToolStripMenuItem});
			this.cmsProject.Name = "cmsProject";
			this.cmsProject.ShowImageMargin = false;
			this.cmsProject.Size = new System.Drawing.Size(133, 48);
			// 
			// newExperimentToolStripMenuItem
			// 
			this.newExperimentToolStripMenuItem.Name = "newExperimentToolStripMenuItem";
			this.newExperimentToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.newExperimentToolStripMenuItem.Text = "NewExperiment";
			this.newExperimentToolStripMenuItem.Click += new System.EventHandler(this.newExperimentToolStripMenuItem_Click);
			// 
			// renameProjectToolStripMenuItem
			// 
			this.renameProjectToolStripMenuItem.Name = "renameProjectToolStripMenuItem";
			this.renameProjectToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.renameProjectToolStripMenuItem.Text = "RenameProject";
			this.renameProjectToolStripMenuItem.Click += new System.EventHandler(this.renameProjectToolStripMenuItem_Click);
			// 
			// cmsExperiment
			// 
			this.cmsExperiment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.deleteExperimentToolStripMenuItem,
				this.renameExperimentToolStripMenuItem,
				this.toolStripSeparator1,
				this.newContinuousReadingToolStripMenuItem,
				this.newSeperateEventsToolStripMenuItem});
			this.cmsExperiment.Name = "cmsExperiment";
			this.cmsExperiment.ShowImageMargin = false;
			this.cmsExperiment.Size = new System.Drawing.Size(152, 98);
			// 
			// deleteExperimentToolStripMenuItem
			// 
			this.deleteExperimentToolStripMenuItem.Name = "deleteExperimentToolStripMenuItem";
			this.deleteExperimentToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.deleteExperimentToolStripMenuItem.Text = "DeleteExperiment";
			this.deleteExperimentToolStripMenuItem.Click += new System.EventHandler(this.deleteExperimentToolStripMenuItem_Click);
			// 
			// renameExperimentToolStripMenuItem
			// 
			this.renameExperimentToolStripMenuItem.Name = "renameExperimentToolStripMenuItem";
			this.renameExperimentToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.renameExperimentToolStripMenuItem.Text = "RenameExperiment";
			this.renameExperimentToolStripMenuItem.Click += new System.EventHandler(this.renameExperimentToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
			// 
			// newContinuousReadingToolStripMenuItem
			// 
			this.newContinuousReadingToolStripMenuItem.Name = "newContinuousReadingToolStripMenuItem";
			this.newContinuousReadingToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.newContinuousReadingToolStripMenuItem.Text = "TimedResults";
			this.newContinuousReadingToolStripMenuItem.Click += new System.EventHandler(this.newContinuousReadingToolStripMenuItem_Click);
			// 
			// newSeperateEventsToolStripMenuItem
			// 
			this.newSeperateEventsToolStripMenuItem.Name = "newSeperateEventsToolStripMenuItem";
			this.newSeperateEventsToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.newSeperateEventsToolStripMenuItem.Text = "UntimedResults";
			this.newSeperateEventsToolStripMenuItem.Click += new System.EventHandler(this.newSeperateEventsToolStripMenuItem_Click);
			// 
			// cmsSequence
			// 
			this.cmsSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.deleteSequenceToolStripMenuItem,
				this.renameSequenceToolStripMenuItem,
				this.moveSequenceToolStripMenuItem});
			this.cmsSequence.Name = "cmsSequence";
			this.cmsSequence.ShowImageMargin = false;
			this.cmsSequence.Size = new System.Drawing.Size(147, 70);
			// 
			// deleteSequenceToolStripMenuItem
			// 
			this.deleteSequenceToolStripMenuItem.Name = "deleteSequenceToolStripMenuItem";
			this.deleteSequenceToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.deleteSequenceToolStripMenuItem.Text = "Delete Sequence";
			this.deleteSequenceToolStripMenuItem.Click += new System.EventHandler(this.deleteSequenceToolStripMenuItem_Click);
			// 
			// renameSequenceToolStripMenuItem
			// 
			this.renameSequenceToolStripMenuItem.Name = "renameSequenceToolStripMenuItem";
			this.renameSequenceToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.renameSequenceToolStripMenuItem.Text = "Rename Sequence";
			this.renameSequenceToolStripMenuItem.Click += new System.EventHandler(this.renameSequenceToolStripMenuItem_Click);
			// 
			// moveSequenceToolStripMenuItem
			// 
			this.moveSequenceToolStripMenuItem.Name = "moveSequenceToolStripMenuItem";
			this.moveSequenceToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.moveSequenceToolStripMenuItem.Text = "Move Sequence";
			this.moveSequenceToolStripMenuItem.Click += new System.EventHandler(this.moveSequenceToolStripMenuItem_Click);
			// 
			// dialogOpenFile
			// 
			this.dialogOpenFile.FileName = "openFileDialog1";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 522);
			this.Controls.Add(this.splProjects);
			this.Controls.Add(this.scMain);
			this.Controls.Add(this.tsMain);
			this.Controls.Add(this.ssMain);
			this.Controls.Add(this.menuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuMain;
			this.Name = "MainForm";
			this.Text = "Jalnerel Colourimeter (new project)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.scMain.Panel1.ResumeLayout(false);
			this.scMain.Panel2.ResumeLayout(false);
			this.scMain.ResumeLayout(false);
			this.cmsProject.ResumeLayout(false);
			this.cmsExperiment.ResumeLayout(false);
			this.cmsSequence.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

        /// <summary>
        /// English fallback, shown until Localize replaces it with the localized text.
        /// </summary>
        private string DISCONNECTED_TEXT = "Colourimeter Disconnected";
        /// <summary>
        /// string.Empty means no file was passed on the command line; the constructor sets it from
        /// the first argument.
        /// </summary>
        private string _initialFile = string.Empty;
	}
}
