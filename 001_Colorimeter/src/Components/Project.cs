/*
 * Holds a named list of experiments and saves or loads it as XML with XmlSerializer. Save writes
 * the whole object to a newly created file. Load reads a file into a temporary Project, copies its
 * name and experiments into this instance and sorts the experiments. Both return false instead of
 * throwing when a step fails.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Colorimeter.Components
{
    /// <summary>
    /// XmlSerializer does not use this attribute; it relies on the public parameterless constructor
    /// and the public get/set properties.
    /// </summary>
    [Serializable]
    public class Project
    {
        #region Local Variables
        private string _name;
        private List<Experiment> _experiments;
        #endregion

        #region Properties
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public List<Experiment> Experiments
        {
            get
            {
                return _experiments;
            }
            set
            {
                _experiments = value;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// XmlSerializer calls this constructor when loading.
        /// </summary>
        public Project()
        {
            this._name = "";
            this._experiments = new List<Experiment>();
        }

        public Project(string name)
        {
            this._name = name;
            this._experiments = new List<Experiment>();
        }
        #endregion

        public bool Save(string path)
        {
            FileStream fs = null;
            try
            {
                // A failure while creating or writing the file returns false; the file may be
                // left partly written.
                fs = File.Create(path);
                XmlSerializer xs = new XmlSerializer(this.GetType());
                xs.Serialize(fs, this);
                // Close flushes the data before true is returned; the finally block closes again,
                // which a FileStream allows.
                fs.Close();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        public bool Load(string path)
        {
            FileStream fs = null;
            try
            {                
                fs = File.OpenRead(path);
                XmlSerializer xs = new XmlSerializer(typeof(Project));
                Project p = (Project)xs.Deserialize(fs);
                fs.Close();
                // Name and experiments are replaced only after deserialization has succeeded, so a
                // failed read leaves them unchanged.
                this._experiments = p.Experiments;
                this._name = p.Name;
                // Sorting uses the Experiment type's ordering and works in place on the loaded
                // list.
                this.Experiments.Sort();
                return true;
            }
            catch 
            {
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            } 
        }
    }
}
