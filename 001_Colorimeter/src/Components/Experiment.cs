using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Colorimeter.Components;

/// <summary>
/// A collection of 1 or more sequences. Each experiment contains a name and description.
/// </summary>
[Serializable()]
public class Experiment : IComparable
{
	/// <summary>
	/// Guid
	/// </summary>
	private Guid _id;
	/// <summary>
	/// Experiment name
	/// </summary>
	private string _name;
	/// <summary>
	/// Experiment description - supplied by the user.
	/// </summary>
	private string _description;
	/// <summary>
	/// Collection of sequences associated with the experiment.
	/// </summary>
	private List<Sequence> _sequences;
	/// <summary>
	/// Get the Guid.
	/// </summary>
	[XmlIgnore()]
	public Guid Id
	{
		// Id is excluded from XML, so a deserialized experiment gets a new Guid from the
		// constructor.
		get => _id;
        set => _id = value;
    }

	/// <summary>
	/// Get/Set name of experiment.
	/// </summary>
	public string Name 
	{
		get => _name;
        set => _name = value;
    }

	/// <summary>
	/// Get the description of the experiment.
	/// </summary>
	public string Description 
	{
		get => _description;
        set => _description = value;
    }

	/// <summary>
	/// Get list of sequences.
	/// </summary>
	public List<Sequence> Sequences 
	{
		get => _sequences;
        set => _sequences = value;
    }
	
	/// <summary>
	/// Constructor.
	/// </summary>
	public Experiment()
	{
		_id = Guid.NewGuid();
		_sequences = new List<Sequence>();
		_name = "";
		_description = "";
	}
	
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="name">Name of experiment</param>
	/// <param name="description">Description of experiment</param>
	public Experiment(string name, string description)
	{
		_id = Guid.NewGuid();
		_name = name;
		_description = description;
		_sequences = new List<Sequence>();
	}

	/// <summary>
	/// Experiments sort by name; comparing to anything other than an Experiment throws, and a null
	/// name throws on compare.
	/// </summary>
	public int CompareTo(object obj)
	{
		if (obj is Experiment exp)
		{
			return Name.CompareTo(exp.Name);
		}
		throw new ArgumentException("object is not a Experiment");
	}
}
