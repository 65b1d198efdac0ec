// Stand-in for the Tekla Structures Open API (Tekla.Structures.Model.dll): an in-memory model in
// place of the running Tekla Structures, with only the members that this program calls. Its state
// is plain public static data that a test or a try sets and reads.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures
{
    public class Identifier
    {
        public Guid GUID { get; } = Guid.NewGuid();
    }
}

namespace Tekla.Structures.Model
{
    public class Model
    {
        /// <summary>
        /// Whether a model is open, and the objects it holds.
        /// </summary>
        public static bool IsOpen { get; set; }
        public static List<ModelObject> Objects { get; set; } = new List<ModelObject>();

        public bool GetConnectionStatus()
        {
            return IsOpen;
        }

        public ModelObjectSelector GetModelObjectSelector()
        {
            return new ModelObjectSelector();
        }
    }

    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetAllObjects()
        {
            return new ModelObjectEnumerator(Model.Objects);
        }
    }

    public class ModelObjectEnumerator
    {
        private readonly List<ModelObject> objects;
        private int index = -1;

        public ModelObjectEnumerator(List<ModelObject> objects)
        {
            this.objects = objects;
        }

        public ModelObject Current => objects[index];

        public bool MoveNext()
        {
            return ++index < objects.Count;
        }
    }

    public class ModelObject
    {
        public Identifier Identifier { get; } = new Identifier();
    }

    public abstract class Part : ModelObject
    {
        public string Name { get; set; }
        public string Finish { get; set; }
        /// <summary>
        /// The part's report properties by name.
        /// </summary>
        public Hashtable ReportProperties { get; } = new Hashtable();

        /// <summary>
        /// Copies the named properties into values; a property the part lacks stays out of values.
        /// </summary>
        public bool GetAllReportProperties(ArrayList stringNames, ArrayList doubleNames, ArrayList intNames, ref Hashtable values)
        {
            foreach (ArrayList names in new[] { stringNames, doubleNames, intNames })
            {
                foreach (string name in names)
                {
                    if (ReportProperties.ContainsKey(name))
                    {
                        values[name] = ReportProperties[name];
                    }
                }
            }
            return true;
        }
    }

    public class Beam : Part
    {
    }
}

namespace Tekla.Structures.Model.UI
{
    public class ModelObjectSelector
    {
        /// <summary>
        /// The objects selected in the model.
        /// </summary>
        public static List<ModelObject> Selected { get; set; } = new List<ModelObject>();

        public bool Select(ArrayList objects)
        {
            Selected = new List<ModelObject>();
            foreach (ModelObject obj in objects)
            {
                Selected.Add(obj);
            }
            return true;
        }

        public ModelObjectEnumerator GetSelectedObjects()
        {
            return new ModelObjectEnumerator(Selected);
        }
    }

    public enum TemporaryTransparency
    {
        TRANSPARENT,
        VISIBLE
    }

    public class Color
    {
        public Color(double red, double green, double blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public double Red { get; }
        public double Green { get; }
        public double Blue { get; }
    }

    public static class ModelObjectVisualization
    {
        /// <summary>
        /// The temporary colour of each object, and the transparency of all.
        /// </summary>
        public static Dictionary<ModelObject, Color> TemporaryStates { get; } = new Dictionary<ModelObject, Color>();
        public static TemporaryTransparency Transparency { get; set; } = TemporaryTransparency.VISIBLE;

        public static bool ClearAllTemporaryStates()
        {
            TemporaryStates.Clear();
            Transparency = TemporaryTransparency.VISIBLE;
            return true;
        }

        public static bool SetTransparencyForAll(TemporaryTransparency transparency)
        {
            Transparency = transparency;
            return true;
        }

        public static bool SetTemporaryState(List<ModelObject> objects, Color color)
        {
            foreach (ModelObject obj in objects)
            {
                TemporaryStates[obj] = color;
            }
            return true;
        }
    }
}
