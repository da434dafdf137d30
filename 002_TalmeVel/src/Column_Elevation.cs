/*
 * Plain data holders for a structural drawing model. Frames (Portico) group column elevations and
 * beams, frame sections carry their tie shapes, and the Volumetria classes record concrete, tie
 * and longitudinal-rebar quantities. Nothing here computes: the fields are public and are filled
 * and read by the drawing code. For ties, that code keeps each id list aligned by index with its
 * object list. The three quantity classes implement Clone with MemberwiseClone, so every copy is
 * shallow.
 */
using System.Collections.Generic;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;

namespace TalmeVel
{
    /// <summary>
    /// One column's elevation: its plan position, two grid labels and a set of lists that all start
    /// empty, so callers add entries rather than assign the fields.
    /// </summary>
    public class Column_Elevation
    {
        public Vector2 Posicion;
        public string grid_1;
        public string grid_2;
        public List<string> name = new List<string>();
        public List<double> alturatotal = new List<double>();
        public List<double> altura = new List<double>();
        public List<double> width = new List<double>();
        public List<double> height = new List<double>();
        public List<double> angle = new List<double>();
        public List<string> section_names = new List<string>();
        public List<double> height_beam = new List<double>();
        public List<double> l1 = new List<double>();
        public List<double> l2 = new List<double>();
        public List<double> l3 = new List<double>();
        public List<double> s1 = new List<double>();
        public List<double> s2 = new List<double>();
        public List<double> s3 = new List<double>();
    }

    /// <summary>
    /// A frame line identified by its name, its direction text and its position, owning the column
    /// elevations and beams placed on it; both lists start empty when the object is created.
    /// </summary>
    public class Portico
    {
        public string name;
        public string direccion;
        public double pos;

        public List<Column_Elevation> Columns = new List<Column_Elevation>();
        public List<Beam_portico> Beams = new List<Beam_portico>();
    }

    /// <summary>
    /// Each beam gets its own beamelevation object and its own empty lists when it is created, so
    /// two beams share none of these unless a caller reassigns a field.
    /// </summary>
    public class Beam_portico
    {
        public string name;
        public double Beam_height;
        public double cover;
        public beamelevation beamelevation = new beamelevation();

        public List<double> pareatop = new List<double>();
        public List<double> pareabot = new List<double>();
        public List<double> pt = new List<double>();
        public List<string> adctop = new List<string>();
        public List<double> pb = new List<double>();
        public List<string> adcbot = new List<string>();
        public List<Vector2> p = new List<Vector2>();
    }

    /// <summary>
    /// Section names are kept beside the section objects, and nothing in this class ties the two
    /// lists together; any pairing by index depends on the code that fills them.
    /// </summary>
    public class Sections_frame_lists
    {
        public List<string> names = new List<string>();
        public List<Sections_Frame> sections_Frames = new List<Sections_Frame>();
    }

    /// <summary>
    /// A frame section with its dimensions, its area and the DXF block drawn for it; tienames and
    /// ties are separate lists that the filling code must keep in step if it pairs them by index.
    /// </summary>
    public class Sections_Frame
    {
        public string name;
        public double width;
        public double height;
        public double area;
        public Block blocks_sections;
        public List<string> tienames = new List<string>();
        public List<Volumetria_Ties> ties = new List<Volumetria_Ties>();
    }

    /// <summary>
    /// ties_check looks up a tie by its shape name in id_ties and, when the name is absent, appends
    /// the name there and the tie object to ties in the same step, so index i of id_ties names item
    /// i of ties.
    /// </summary>
    public class Volumetria
    {
        public System.Collections.Generic.List<string> id_concrete = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<Volumetria_concreto> concrete = new System.Collections.Generic.List<Volumetria_concreto>();

        public System.Collections.Generic.List<string> id_ties = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<Volumetria_Ties> ties = new System.Collections.Generic.List<Volumetria_Ties>();

        public System.Collections.Generic.List<string> id_acero_long = new System.Collections.Generic.List<string>();
        public System.Collections.Generic.List<Volumetria_Aceros_Long> acero_long = new System.Collections.Generic.List<Volumetria_Aceros_Long>();

    }


    public class Volumetria_Aceros_Long : System.ICloneable
    {
        public string name;
        public double quantity;
        public double gancho1;
        public double gancho2;
        public double lenght;
        public double totallenght;
        public string rebarname;
        public double rebardiam;
        public double rebararea;
        public double peso;


        /// <summary>
        /// Every field is a number or a string, so the shallow copy can be changed without
        /// affecting the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class Volumetria_Ties : System.ICloneable
    {
        public string name;
        public double quantity;
        public LwPolyline form;
        public double lenght;
        public string rebarname;
        public double rebardiam;
        public double rebararea;
        public double peso;


        /// <summary>
        /// The clone shares the same LwPolyline in form, so editing that polyline through either
        /// object changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    public class Volumetria_concreto : System.ICloneable
    {
        public string name;
        public double width;
        public double height;
        public double lenght;

        public double vol;
        public double peso;


        /// <summary>
        /// Only numbers and strings are copied, so the clone is independent of the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
