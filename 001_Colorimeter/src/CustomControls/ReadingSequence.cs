/*
 * A user control that shows one Sequence of readings in a data grid and, optionally, a clickable
 * graph. AddReading puts each reading into the sequence, re-sorts it and passes it to the Graph.
 * It then invalidates the graph panel so the Paint handler redraws. Load fills the drop-downs,
 * configures the grid columns and binds the grid to the readings. The drop-down handlers then
 * switch the graph's reading type and line mode.
 */
using Colorimeter.Components;
using Colorimeter.Components.Localization;
using Colorimeter.Connector;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Colorimeter.CustomControls;

public partial class ReadingSequence : UserControl
{
	private bool _enableGraph = true;
	private Sequence _results;
	private Graph _resultsGraph;
	/// <summary>
	/// The flag makes both calls idempotent. Readings added while the graph is disabled are never
	/// passed to it, so EnableGraph restores the tab without them.
	/// </summary>
	public void DisableGraph()
	{
		if (_enableGraph)
		{
			_enableGraph = false;
			tabControlMain.TabPages.Remove(tabGraph);
		}
	}
	public void EnableGraph()
	{
		if (!_enableGraph)
		{
			_enableGraph = true;
			tabControlMain.TabPages.Add(tabGraph);
		}
	}
	private ColorimeterReadingType CReadingType
	{
		get
		{
			try
			{
				if (ddReadingType.SelectedIndex == 0)
				{
					return ColorimeterReadingType.TRANSMITTANCE;
				}
				return ColorimeterReadingType.ABSORBANCE;
			}
			catch
			{
				return ColorimeterReadingType.TRANSMITTANCE;
			}
		}
	}

	public ReadingSequence()
	{
		InitializeComponent();
		_results = new Sequence();
		_resultsGraph = new Graph();
	}
	/// <summary>
	/// AutoGenerateColumns is off, so exactly these five columns show, bound by DataPropertyName to
	/// reading properties. Only the Label column is editable.
	/// </summary>
	private void SetUpDataGrid()
	{
		dgResults.AutoGenerateColumns = false;
		dgResults.AllowUserToAddRows = false;
		dgResults.ColumnCount = 5;
		dgResults.ColumnHeadersVisible = true;
		DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
		dgResults.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
		if (_results.XAxisType == ReadingType.DATETIME)
		{
			dgResults.Columns[0].Name = Localization.GetString("Seconds");
		}
		else
		{
			dgResults.Columns[0].Name = Localization.GetString("Xvalue");
		}
		dgResults.Columns[1].Name = Localization.GetString("Transmittance");
		dgResults.Columns[2].Name = Localization.GetString("Absorbance");
		dgResults.Columns[3].Name = Localization.GetString("Label");
		dgResults.Columns[4].Name = Localization.GetString("Colour");
		dgResults.Columns[0].DataPropertyName = "X";
		dgResults.Columns[1].DataPropertyName = "Transmittance";
		dgResults.Columns[2].DataPropertyName = "Absorbance";
		dgResults.Columns[3].DataPropertyName = "Label";
		dgResults.Columns[4].DataPropertyName = "ColourString";
		dgResults.Columns[0].ReadOnly = true;
		dgResults.Columns[1].ReadOnly = true;
		dgResults.Columns[2].ReadOnly = true;
		dgResults.Columns[3].ReadOnly = false;
		dgResults.Columns[4].ReadOnly = true;
	}
	/// <summary>
	/// For DATETIME it returns early, so the graph's X label is left unchanged.
	/// </summary>
	public void SetUpDataGridXValue()
	{
		if (_results.XAxisType == ReadingType.DATETIME)
		{
			dgResults.Columns[0].Name = Localization.GetString("Seconds");
			return;
		}
		dgResults.Columns[0].Name = _results.XAxisName;
		if (_enableGraph)
		{
			_resultsGraph.XAxisLabel = _results.XAxisName;
		}
	}
	private void UpdateGraph()
	{
		if (_enableGraph)
		{
			scGraph.Panel2.Invalidate();
		}
	}
	/// <summary>
	/// Clears both the readings and the graph points before switching, so no reading made under the
	/// old type remains. The panel is not invalidated here.
	/// </summary>
	public void SetReadingType(ReadingType rt)
	{
		_results.Readings.Clear();
		_resultsGraph.ClearPoints();
		_results.XAxisType = rt;
	}
	public void SetXAxisName(string name)
	{
		_results.XAxisName = name;
	}
	public void AddReading(string x, float transmission, string label, ColorimeterColour colour)
	{
		// The reading is built with the sequence's current XAxisType, so SetReadingType must come
		// before readings are added.
		Reading r = new Reading(x, transmission, label, _results.XAxisType, colour);
		_results.Readings.Add(r);
		_results.Readings.Sort();
		if (_enableGraph)
		{
			_resultsGraph.AddPoint(r);
		}
		UpdateGraph();
	}
	public Sequence GetResults()
	{
		return _results;
	}
	public void ClearReadings()
	{
		_results.Readings.Clear();
		_resultsGraph.ClearPoints();
		UpdateGraph();
	}
	public int NumReadings()
	{
		return _results.Readings.Count;
	}
	/// <summary>
	/// Swaps the sequence and rebinds the grid. Points already on the graph are not cleared here,
	/// so the new readings are added alongside them.
	/// </summary>
	public void SetSequence(Sequence s)
	{
		_results = s;
		dgResults.DataSource = s.Readings;
		if (_enableGraph)
		{
			foreach (Reading r in s.Readings)
			{
				_resultsGraph.AddPoint(r);
			}
		}
		SetUpDataGridXValue();
	}

	#region EventHandlers

	/// <summary>
	/// Item order must match the index cases in the SelectedIndexChanged handlers. Setting
	/// SelectedIndex to 0 fires those handlers, pushing the initial reading type and draw mode to
	/// the graph.
	/// </summary>
	private void ReadingSequence_Load(object sender, EventArgs e)
	{
		tabGraph.Text = Localization.GetString("GraphView");
		tabGrid.Text = Localization.GetString("GridView");
		cmdBestFit.Text = Localization.GetString("DrawBestFitLine");
		ddReadingType.Items.Add(Localization.GetString("Transmittance"));
		ddReadingType.Items.Add(Localization.GetString("Absorbance"));
		ddLineType.Items.Add(Localization.GetString("DontJoinPoints"));
		ddLineType.Items.Add(Localization.GetString("JoinWithCurve"));
		ddLineType.Items.Add(Localization.GetString("JoinWithStraightLines"));
		ddReadingType.SelectedIndex = 0;
		ddLineType.SelectedIndex = 0;
		SetUpDataGrid();
		// Binding comes after SetUpDataGrid so the configured columns receive the data.
		dgResults.DataSource = _results.Readings;
	}
	private void scGraph_Panel2_MouseClick(object sender, MouseEventArgs e)
	{
		// The graph does the hit test; the panel is invalidated so the changed selection is
		// redrawn.
		_resultsGraph.SelectPoint(e.X, e.Y);
		UpdateGraph();
	}

	private void scGraph_Panel2_Paint(object sender, PaintEventArgs e)
	{
		// Any exception while drawing is swallowed, leaving the panel as far as it got.
		try
		{
			_resultsGraph.DrawGraph(e.Graphics);
		}
		catch { }
	}
	private void cmdBestFit_Click(object sender, EventArgs e)
	{
		_resultsGraph.DrawBestFitLine();
		UpdateGraph();
	}

	private void ddReadingType_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Index 0 is transmittance and 1 is absorbance; -1 (no selection) falls to the default and
		// leaves the graph unchanged.
		switch (ddReadingType.SelectedIndex)
		{
			case 0:
				_resultsGraph.ChangeReadingType(ColorimeterReadingType.TRANSMITTANCE);
				break;
			case 1:
				_resultsGraph.ChangeReadingType(ColorimeterReadingType.ABSORBANCE);
				break;
			default:
				break;
		}
		UpdateGraph();
	}
	private void ddLineType_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Indexes follow the order of the line-type items added in Load; -1 changes nothing.
		switch (ddLineType.SelectedIndex)
		{
			case 0:
				_resultsGraph.ChangeDrawMode(Graph.DrawMode.NO_LINE);
				break;
			case 1:
				_resultsGraph.ChangeDrawMode(Graph.DrawMode.CURVED_LINE);
				break;
			case 2:
				_resultsGraph.ChangeDrawMode(Graph.DrawMode.STRAIGHT_LINE);
				break;
			default:
				break;
		}
		UpdateGraph();
	}
	#endregion

}
