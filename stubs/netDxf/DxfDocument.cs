// Replacement for the DXF library netDxf (see Vectors.cs): a drawing that collects entities and
// the layers and styles they use, and saves them as an ASCII DXF (AutoCAD 2000 format).
using System.Collections.Generic;
using System.IO;
using netDxf.Entities;
using netDxf.IO;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        internal readonly List<EntityObject> entities = new List<EntityObject>();
        /// <summary>
        /// Layers by name; the first object added under a name is the one written.
        /// </summary>
        internal readonly Dictionary<string, Layer> layers = new Dictionary<string, Layer>();
        internal readonly Dictionary<string, TextStyle> textStyles = new Dictionary<string, TextStyle>();

        public DxfDocument()
        {
            layers["0"] = new Layer("0");
            textStyles["Standard"] = TextStyle.Default;
        }

        /// <summary>
        /// An entity without a layer goes on layer "0"; its layer and text style join the tables.
        /// </summary>
        public void AddEntity(EntityObject entity)
        {
            if (entity.Layer == null)
            {
                entity.Layer = layers["0"];
            }
            if (!layers.ContainsKey(entity.Layer.Name))
            {
                layers[entity.Layer.Name] = entity.Layer;
            }
            MText mtext = entity as MText;
            if (mtext != null && mtext.Style != null && !textStyles.ContainsKey(mtext.Style.Name))
            {
                textStyles[mtext.Style.Name] = mtext.Style;
            }
            entities.Add(entity);
        }

        public bool Save(string file)
        {
            using (StreamWriter stream = new StreamWriter(file, false, DxfWriter.Encoding))
            {
                new DxfWriter(stream).Write(this);
            }
            return true;
        }
    }
}
