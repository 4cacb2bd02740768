/*
 * Keeps a Project object model, three Guid-keyed indexes over it and the nodes of a TreeView in
 * step. Each edit method changes the model, the indexes and the tree together, so the three stay
 * consistent only while edits go through this class. Project files are the XmlSerializer output of
 * Project, deflate-compressed with SharpZipLib. ExportXMLFile and ImportXMLFile handle the same
 * XML uncompressed. Static LoadProject and ImportXMLFile build a manager through private
 * constructors, which index the loaded data and then rebuild the tree.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.Xml.Serialization;
using System.Collections.Generic;
using Colorimeter.Components.Localization;

namespace Colorimeter.Components {
    
    public class ProjectManager {
        private Project _p = null;
        public Project P
        {
            get { return _p; }
            set { _p = value; }
        }

        /// <summary>
        /// Empty means the project is bound to no file: Saved is then false, and the parameterless
        /// SaveProject writes nothing.
        /// </summary>
        private String _filePath = "";

        /// <summary>
        /// Indexes for experiments, sequences, and each sequence's owning experiment id; changes
        /// made straight to the Project lists bypass them.
        /// </summary>
        private Dictionary<Guid,Experiment> _experiments = null;
        private Dictionary<Guid,Sequence> _sequences = null;
        private Dictionary<Guid,Guid> _seqExperiments = null;

        /// <summary>
        /// Set false by the new-project and load constructors and true by the import constructor;
        /// no other method here changes it, saving included.
        /// </summary>
        private bool _dirty = false;
        public bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        /// <summary>
        /// Counts the index, which matches the project's list only while experiments are added and
        /// deleted through this class.
        /// </summary>
        public int ExperimentsCount {
            get
            {
                return _experiments.Count;
            }
        }

        public int SequencesCount {
            get
            {
                return _sequences.Count;
            }
        }

        public bool Saved {
            get {
                if (_filePath == "")
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Nodes for the project, each experiment and each sequence, keyed by the same ids so
        /// renames, moves and deletes can find the node to change.
        /// </summary>
        TreeNode _prNode = null;
        Dictionary<Guid,TreeNode> _exNodes = null;
        Dictionary<Guid,TreeNode> _seNodes = null;

        /// <summary>
        /// Starts a default project with one empty experiment and no path, so Saved is false, then
        /// fills the tree view.
        /// </summary>
        public ProjectManager(TreeView tvProjects) {
            _experiments = new Dictionary<Guid, Experiment>();
            _sequences = new Dictionary<Guid, Sequence>();
            _seqExperiments = new Dictionary<Guid, Guid>();
            _filePath = "";
            _p = new Project(Localization.Localization.GetString("ColourimeterProject"));
            _p.Experiments.Add(new Experiment(Localization.Localization.GetString("AnExperiment"), Localization.Localization.GetString("DefaultColourimeterExperiment")));
            _experiments.Add(_p.Experiments[0].Id, _p.Experiments[0]);
            _dirty = false;
            PopulateTreeView(tvProjects);
        }

        /// <summary>
        /// Used by LoadProject: keeps the path the data came from and starts clean.
        /// </summary>
        private ProjectManager(Project p, String path, TreeView tvProjects) {
            _filePath = path;
            _experiments = new Dictionary<Guid, Experiment>();
            _sequences = new Dictionary<Guid, Sequence>();
            _seqExperiments = new Dictionary<Guid, Guid>();
            _p = p;
            _dirty = false;
            IndexExperiments();
            PopulateTreeView(tvProjects);
        }

        /// <summary>
        /// Used by ImportXMLFile: no path, so Saved is false, and Dirty starts true because the
        /// data is not yet in a project file.
        /// </summary>
        private ProjectManager(Project p, TreeView tvProjects) {
            _filePath = "";
            _experiments = new Dictionary<Guid, Experiment>();
            _sequences = new Dictionary<Guid, Sequence>();
            _seqExperiments = new Dictionary<Guid, Guid>();
            _p = p;
            _dirty = true;
            IndexExperiments();
            PopulateTreeView(tvProjects);
        }

        /// <summary>
        /// Used when the file to load is missing: the path is kept, and the content is a fresh
        /// default project, so a later SaveProject creates that file.
        /// </summary>
        public ProjectManager(String path, TreeView tvProjects) {
            _experiments = new Dictionary<Guid, Experiment>();
            _sequences = new Dictionary<Guid, Sequence>();
            _seqExperiments = new Dictionary<Guid, Guid>();
            _filePath = path;
            _p = new Project(Localization.Localization.GetString("ColourimeterProject"));
            _p.Experiments.Add(new Experiment(Localization.Localization.GetString("AnExperiment"), Localization.Localization.GetString("DefaultColourimeterExperiment")));
            _experiments.Add(_p.Experiments[0].Id, _p.Experiments[0]);
            _dirty = false;
            PopulateTreeView(tvProjects);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated id; inside LoadProject or
        /// ImportXMLFile that ends in a null result.
        /// </summary>
        private void IndexExperiments() {
            foreach (Experiment e in _p.Experiments) {
                _experiments.Add(e.Id, e);
                IndexSequences(e);
            }
        }

        private void IndexSequences(Experiment ex) {
            foreach (Sequence s in ex.Sequences) {
                // Sequence.Id is XmlIgnore, so every loaded sequence gets a new Guid from its
                // constructor and sequence ids hold only for this session.
                _sequences.Add(s.Id, s);
                _seqExperiments.Add(s.Id, ex.Id);
            }
        }

        /// <summary>
        /// Clears the whole tree view and rebuilds it from _p, replacing the node lookups.
        /// </summary>
        private void PopulateTreeView(TreeView tvProjects) {
            _exNodes = new Dictionary<Guid, TreeNode>();
            _seNodes = new Dictionary<Guid, TreeNode>();
            tvProjects.Nodes.Clear();
            TreeNode prNode = new TreeNode(_p.Name);
            _prNode = prNode;
            // Node names encode what a node stands for: P for the project, E: or S: followed by
            // the Guid for experiments and sequences, so the id can be read back from
            // TreeNode.Name.
            prNode.Name = "P";
            // Image keys pick images by key from the tree view's ImageList; timed and other
            // sequences get different icons.
            prNode.ImageKey = "Colorimeter.Icons.Project.ico";
            prNode.SelectedImageKey = "Colorimeter.Icons.Project.ico";
            foreach (Experiment ex in _p.Experiments) {
                TreeNode exNode = new TreeNode(ex.Name);
                _exNodes.Add(ex.Id, exNode);
                exNode.Name = "E:" + ex.Id.ToString();
                exNode.ImageKey = "Colorimeter.Icons.Experiment.ico";
                exNode.SelectedImageKey = "Colorimeter.Icons.Experiment.ico";
                foreach (Sequence s in ex.Sequences) {
                    TreeNode seNode = new TreeNode(s.Name);
                    _seNodes.Add(s.Id, seNode);
                    seNode.Name = "S:" + s.Id.ToString();
                    if (s.Type == SequenceType.TIMED) {
                        seNode.ImageKey = "Colorimeter.Icons.TimedSequence.ico";
                        seNode.SelectedImageKey = "Colorimeter.Icons.TimedSequence.ico";
                    }
                    else {
                        seNode.ImageKey = "Colorimeter.Icons.UntimedSequence.ico";
                        seNode.SelectedImageKey = "Colorimeter.Icons.UntimedSequence.ico";
                    }
                    exNode.Nodes.Add(seNode);
                }
                prNode.Nodes.Add(exNode);
            }
            tvProjects.Nodes.Add(prNode);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown id, unlike GetSequence and GetExperiment,
        /// which return null.
        /// </summary>
        public Guid GetExperimentForSequence(Guid sId) {
            return _seqExperiments[sId];
        }

        public Sequence GetSequence(Guid sId)
        {
            if (_sequences.ContainsKey(sId))
                return _sequences[sId];
            return null;
        }

        public Experiment GetExperiment(Guid exId)
        {
            if (_experiments.ContainsKey(exId))
                return _experiments[exId];
            return null;
        }

        /// <summary>
        /// Returns the project's own list, not a copy; adding or removing through it skips the
        /// indexes and the tree.
        /// </summary>
        public List<Experiment> GetExperiments() {
            return _p.Experiments;
        }

        /// <summary>
        /// The experiment id must be in both _experiments and _exNodes or KeyNotFoundException is
        /// thrown; a sequence id already indexed makes Add throw.
        /// </summary>
        public void AddSequence(Guid exId, Sequence s) {
            _experiments[exId].Sequences.Add(s);
            _sequences.Add(s.Id, s);
            _seqExperiments.Add(s.Id, exId);
            TreeNode seNode = new TreeNode(s.Name);
            seNode.Name = "S:" + s.Id.ToString();
            if (s.Type == SequenceType.TIMED) {
                seNode.ImageKey = "Colorimeter.Icons.TimedSequence.ico";
                seNode.SelectedImageKey = "Colorimeter.Icons.TimedSequence.ico";
            }
            else {
                seNode.ImageKey = "Colorimeter.Icons.UntimedSequence.ico";
                seNode.SelectedImageKey = "Colorimeter.Icons.UntimedSequence.ico";
            }
            _exNodes[exId].Nodes.Add(seNode);
            _seNodes.Add(s.Id, seNode);
        }

        /// <summary>
        /// Only the experiment itself is indexed and shown; sequences it already holds get no index
        /// entries and no tree nodes.
        /// </summary>
        public void AddExperiment(Experiment ex) {
            _p.Experiments.Add(ex);
            _experiments.Add(ex.Id, ex);
            TreeNode exNode = new TreeNode(ex.Name);
            exNode.Name = "E:" + ex.Id.ToString();
            exNode.ImageKey = "Colorimeter.Icons.Experiment.ico";
            exNode.SelectedImageKey = "Colorimeter.Icons.Experiment.ico";
            _prNode.Nodes.Add(exNode);
            _exNodes.Add(ex.Id, exNode);
        }

        /// <summary>
        /// The owning experiment id and the Sequence object are read from the lookups before those
        /// entries are removed; an unknown id throws before anything changes.
        /// </summary>
        public void DeleteSequence(Guid sId) {
            // Gather the id of the experiment containing the sequence
            Guid exId = _seqExperiments[sId];
            // Remove the sequence from the experiment
            _experiments[exId].Sequences.Remove(_sequences[sId]);
            // Remove the sequence from the lookup list
            _sequences.Remove(sId);
            // Remove the lookup for the experiment containing the sequence
            _seqExperiments.Remove(sId);
            // Remove the sequence from tree view
            _seNodes[sId].Remove();
            // Remove the sequence from the lookup tree nodes
            _seNodes.Remove(sId);
        }

        /// <summary>
        /// Returns false and changes nothing while the experiment still holds sequences, so they
        /// must be deleted or moved first; an unknown id throws.
        /// </summary>
        public bool DeleteExperiment(Guid exId) {  
            // Cannot delete the experiment if it contains any sequences
            if (_experiments[exId].Sequences.Count > 0)
                return false;
            // Remove the experiment from the project
            _p.Experiments.Remove(_experiments[exId]);
            // Remove the experiment from the lookup list
            _experiments.Remove(exId);
            // Remove the experiment from tree view
            _exNodes[exId].Remove();
            // Remove the experiment from the lookup tree nodes
            _exNodes.Remove(exId);
            return true;
        }

        /// <summary>
        /// The rename methods set the model first and then the node text, keeping the tree label
        /// equal to Name.
        /// </summary>
        public void RenameProject(String newName) {
            _p.Name = newName;
            _prNode.Text = newName;
        }

        public void RenameSequence(Guid sId, String newName, String newDescription) {
            _sequences[sId].Name = newName;
            _sequences[sId].Description = newDescription;
            _seNodes[sId].Text = newName;
        }

        public void RenameExperiment(Guid exId, String newName, String newDescription) {
            _experiments[exId].Name = newName;
            _experiments[exId].Description = newDescription;
            _exNodes[exId].Text = newName;
        }

        /// <summary>
        /// The sequence is appended to the target before leaving the old list, and List.Remove
        /// drops the first match, so when source and target are the same experiment the sequence
        /// ends up last in that list.
        /// </summary>
        public void MoveSequence(Guid sId, Guid exId)
        {
            // Gather the id of the old experiment containing the sequence
            Guid oldExId = _seqExperiments[sId];
            // Reassign the experiment which contains the sequence to its replacement
            _experiments[exId].Sequences.Add(_sequences[sId]);
            // Remove the sequence from its old experiment
            _experiments[oldExId].Sequences.Remove(_sequences[sId]);
            // Update the experiment containing the sequence in the lookup list
            _seqExperiments[sId] = exId;
            // Remove the sequence from the treeview
            _seNodes[sId].Remove();
            // Remove the sequence from the lookup tree nodes
            _seNodes.Remove(sId);

            // A new node is built with the same name and icon rules as AddSequence and placed
            // under the target experiment's node.
            TreeNode seNode = new TreeNode(_sequences[sId].Name);
            seNode.Name = "S:" + _sequences[sId].Id.ToString();
            if (_sequences[sId].Type == SequenceType.TIMED) {
                seNode.ImageKey = "Colorimeter.Icons.TimedSequence.ico";
                seNode.SelectedImageKey = "Colorimeter.Icons.TimedSequence.ico";
            }
            else {
                seNode.ImageKey = "Colorimeter.Icons.UntimedSequence.ico";
                seNode.SelectedImageKey = "Colorimeter.Icons.UntimedSequence.ico";
            }
            _exNodes[exId].Nodes.Add(seNode);
            _seNodes.Add(_sequences[sId].Id, seNode);
        }

        /// <summary>
        /// Reads the whole file, inflates it and deserializes a Project. A missing file gives a
        /// manager with a default project bound to that path; a file that cannot be read gives null.
        /// </summary>
        public static ProjectManager LoadProject(String path, TreeView tvProjects) {
            // Declared outside the try so the finally block can close whichever streams were
            // opened before a failure.
            FileStream fs = null;
            BinaryReader br = null;
            MemoryStream ms = null;
            InflaterInputStream iis = null;

            try {
                fs = new FileStream(path, FileMode.Open);
                br = new BinaryReader(fs);
                // The whole file is read into memory and replayed through a MemoryStream into the
                // inflater, which undoes the zlib-wrapped deflate that SaveProject writes.
                byte[] compressedData = new byte[br.BaseStream.Length];
                br.Read(compressedData, 0, compressedData.Length);
                ms = new MemoryStream();
                ms.Write(compressedData, 0, compressedData.Length);
                ms.Position = 0;
                iis = new InflaterInputStream(ms);
                XmlSerializer p = new XmlSerializer(typeof(Project));
                Project data = (Project)p.Deserialize(iis);

                iis.Close();
                ms.Close();
                br.Close();
                fs.Close();
          
          // Only a successful load records the path as the last project in the registry.
          RegistryManager.SetLastSavedFilename(path);

                return new ProjectManager(data, path, tvProjects);
            }
            catch (FileNotFoundException) {
                // Only FileNotFoundException gets the default project; a missing folder raises
                // DirectoryNotFoundException, a separate type, and falls to the catch-all that
                // returns null.
                return new ProjectManager(path, tvProjects);
            }
            catch {
                return null;
            }
            finally {
                // Closing a stream again after the explicit closes has no further effect, so this
                // block matters only when an exception skipped them.
                if (fs != null)
                    fs.Close();
                if (br != null)
                    br.Close();
                if (ms != null)
                    ms.Close();
                if (iis != null)
                    iis.Close();
            }
        }

        public bool SaveProject() {
            // With no bound path nothing is written and false is returned.
            if (_filePath != "") {
                FileStream fs = null;
                BinaryWriter bw = null;
                MemoryStream ms = null;
                DeflaterOutputStream dos = null;

                try {
                    fs = new FileStream(_filePath, FileMode.Create);
                    bw = new BinaryWriter(fs);
                    ms = new MemoryStream();
                    // Best compression with the default zlib header and trailer, the format
                    // InflaterInputStream in LoadProject reads.
                    Deflater deflater = new Deflater(Deflater.BEST_COMPRESSION);
                    dos = new DeflaterOutputStream(ms, deflater);
                    XmlSerializer p = new XmlSerializer(typeof(Project));
                    p.Serialize(dos, _p);
                    // Finish writes the last compressed block and the trailer into ms without
                    // closing it; copying ms before this would give a truncated stream that
                    // LoadProject could not inflate.
                    dos.Finish();
                    byte[] compressedData = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(compressedData, 0, compressedData.Length);
                    bw.Write(compressedData);
                    
                    dos.Close();
                    ms.Close();
                    bw.Close();
                    fs.Close();

          // On success the path becomes the registry's last project; Dirty is left as it was.
          RegistryManager.SetLastSavedFilename(_filePath);

                    return true;
                }
                catch {
                    return false;
                }
                finally {
                    if (fs != null)
                        fs.Close();
                    if (bw != null)
                        bw.Close();
                    if (ms != null)
                        ms.Close();
                    if (dos != null)
                        dos.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// Saves to a new path; when the write fails, the old path is kept and false is returned.
        /// </summary>
        public bool SaveProject(String path) {
            String oldPath = _filePath;
            // The parameterless overload reads _filePath, so the new path is put in place before
            // the call.
            _filePath = path;
            if (SaveProject())
                return true;
            _filePath = oldPath;
            return false;
        }

        /// <summary>
        /// Writes plain XML of the same Project; neither _filePath nor the registry changes, so the
        /// project stays bound to its earlier file.
        /// </summary>
        public bool ExportXMLFile(String path) {
            if (path != "") {
                FileStream fs = null;

                try {
                    fs = new FileStream(path, FileMode.Create);
                    
                    XmlSerializer p = new XmlSerializer(typeof(Project));
                    p.Serialize(fs, _p);

                    fs.Close();

                    return true;
                }
                catch {
                    return false;
                }
                finally {
                    if (fs != null)
                        fs.Close();
                }  
            }
            return false;
        }

        /// <summary>
        /// Returns null on any failure, unlike LoadProject, which gives a default project for a
        /// missing file.
        /// </summary>
        public static ProjectManager ImportXMLFile(String path, TreeView tvProjects) {
            // Reads the uncompressed XML that ExportXMLFile writes; a compressed project file is
            // not XML, so deserializing it fails and null is returned.
            FileStream fs = null;
            try {
                fs = new FileStream(path, FileMode.Open);
                XmlSerializer p = new XmlSerializer(typeof(Project));
                Project data = (Project)p.Deserialize(fs);
                fs.Close();
                return new ProjectManager(data, tvProjects);
            }
            catch {
                return null;
            }
            finally {
                if (fs != null)
                    fs.Close();
            }
        }
    }
}
