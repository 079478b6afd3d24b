using Garvaren.A3200.Information;

using System;

namespace Garvaren.A3200.Configuration
{
  /// <summary>
  /// This class wraps a single machine tool definition.
  /// </summary>
  public class MachineTool
  {
    private double radius;
    private double cutterLength;
    private double cutterWear;
    private double xOffset;
    private double yOffset;
    private double feedrate;
    private double spindleSpeed;
    private UnitsType units;
    private bool toolAvailable;
    private string name;
    
    /// <summary>
    /// Constructs a new machine tool.
    /// </summary>
    /// <param name="name">Defines the name for this machine tool.</param>
    public MachineTool(string name) : this(name, 0, 0, 0, 0, 0, 0, 0, UnitsType.Primary)
    {
    }

    /// <summary>
    /// Constructs a new machine tool.
    /// </summary>
    /// <param name="name">Defines the name of this tool.</param>
    /// <param name="cutterRadius">Defines the radius of the tool (in mm).</param>
    /// <param name="cutterLength">Defines the total cutter length (in mm).</param>
    /// <param name="cutterWear">Defines the amount of error from cutter wear (in mm).</param>
    /// <param name="xOffset">Defines the X offset of the tool (in mm).</param>
    /// <param name="yOffset">Defines the Y offset of the tool (in mm).</param>
    /// <param name="feedrate">Defines the feedrate of the tool (in mm/s).</param>
    /// <param name="spindleSpeed">Defines the speed of the spindle (in RPM).</param>
    /// <param name="unitsType">Defines the unit type.</param>
    public MachineTool(string name, double cutterRadius, double cutterLength, double cutterWear, double xOffset, double yOffset, double feedrate, double spindleSpeed, UnitsType unitsType) : this(name, cutterRadius, cutterLength, cutterWear, xOffset, yOffset, feedrate, spindleSpeed, unitsType, true)
    {
    }

    /// <summary>
    /// Constructs a new machine tool.
    /// </summary>
    /// <param name="name">Defines the name of this tool.</param>
    /// <param name="cutterRadius">Defines the radius of the tool (in mm).</param>
    /// <param name="cutterLength">Defines the total cutter length (in mm).</param>
    /// <param name="cutterWear">Defines the amount of error from cutter wear (in mm).</param>
    /// <param name="xOffset">Defines the X offset of the tool (in mm).</param>
    /// <param name="yOffset">Defines the Y offset of the tool (in mm).</param>
    /// <param name="feedrate">Defines the feedrate of the tool (in mm/s).</param>
    /// <param name="spindleSpeed">Defines the speed of the spindle (in RPM).</param>
    /// <param name="unitsType">Defines the unit type.</param>
    /// <param name="toolAvailable">Determines if the tool is to be available for use or not.</param>
    public MachineTool(string name, double cutterRadius, double cutterLength, double cutterWear, double xOffset, double yOffset, double feedrate, double spindleSpeed, UnitsType unitsType, bool toolAvailable)
    {
      // Every value passes through the setters, so a null name or a negative radius or length
      // throws here. The shorter constructors end here with zeros, UnitsType.Primary and Available
      // set to true. No handler is attached yet, so no notice is raised.
      this.Name = name;
      this.CutterRadius = cutterRadius;
      this.CutterLength = cutterLength;
      this.CutterWear = cutterWear;
      this.XOffset = xOffset;
      this.YOffset = yOffset;
      this.Feedrate = feedrate;
      this.SpindleSpeed = spindleSpeed;
      this.Units = unitsType;
      Available = toolAvailable;
    }

    /// <summary>
    /// Radius of tool.
    /// </summary>
    public double CutterRadius
    {
      get
      {
        return radius;
      }
      set
      {
        // Zero is allowed; only negative values are rejected.
        if (value < 0.0)
          throw new ArgumentOutOfRangeException("value");
        radius = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Length of the tool.
    /// </summary>
    public double CutterLength
    {
      get
      {
        return cutterLength;
      }
      set
      {
        if (value < 0.0)
          throw new ArgumentOutOfRangeException("value");
        cutterLength = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Error caused by the cutting portion of the tool.
    /// </summary>
    public double CutterWear
    {
      get
      {
        return cutterWear;
      }
      set
      {
        // Wear, the offsets, feedrate and spindle speed accept any value, including negatives.
        cutterWear = value;
        notifyChange();
      }
    }

    /// <summary>
    /// X offset from cylindrical center.
    /// </summary>
    public double XOffset
    {
      get
      {
        return xOffset;
      }
      set
      {
        xOffset = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Y offset from cylindrical center.
    /// </summary>
    public double YOffset
    {
      get
      {
        return yOffset;
      }
      set
      {
        yOffset = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Contour mode travelspeed, linear axes.
    /// </summary>
    public double Feedrate
    {
      get
      {
        return feedrate;
      }
      set
      {
        feedrate = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Rotary axes speed (RPM)
    /// </summary>
    public double SpindleSpeed
    {
      get
      {
        return spindleSpeed;
      }
      set
      {
        spindleSpeed = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Units with which this tool was associated.
    /// </summary>
    public UnitsType Units
    {
      get
      {
        return units;
      }
      set
      {
        units = value;
        notifyChange();
      }
    }

    /// <summary>
    /// True if the tool is available, otherwise false.
    /// </summary>
    public bool Available
    {
      get
      {
        return toolAvailable;
      }
      set
      {
        toolAvailable = value;
        notifyChange();
      }
    }

    /// <summary>
    /// Name of the tool.
    /// </summary>
    public string Name
    {
      get
      {
        return name;
      }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");
        name = value;
        notifyChange();
      }
    }

    /// <summary>
    /// This returns the hash code for this object.
    /// </summary>
    /// <returns>Returns the hash code.</returns>
    public override int GetHashCode()
    {
      // Hash and equality use only the name, so two tools with the same name but different
      // dimensions compare equal. The name is never null here because the setter rejects null.
      return this.name.GetHashCode();
    }

    /// <summary>
    /// Tests to see if the specified object is equal to this object.
    /// </summary>
    /// <param name="obj">Any object.</param>
    /// <returns>Returns true if the object is equal to this object, otherwise false.</returns>
    public override bool Equals(object obj)
    {
      MachineTool mt = obj as MachineTool;
      if (mt == null)
        return false;

      return this.name == mt.name;
    }

    /// <summary>
    /// Raised by every setter, even when a value is set to what it already was. The tool collection
    /// subscribes to it to pass edits upward.
    /// </summary>
    internal event EventHandler<MachineConfigurationComponentChangedEventArgs> ComponentChanged;

    private void notifyChange()
    {
      var ea = ComponentChanged;
      if (ea != null)
        ea(this, new MachineConfigurationComponentChangedEventArgs());
    }
  }
}
