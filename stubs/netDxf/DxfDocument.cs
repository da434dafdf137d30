// Replacement for the DXF library netDxf (see Vectors.cs): a drawing that collects entities and
// blocks, saves them as an ASCII DXF and loads the entities of one.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using netDxf.Collections;
using netDxf.Entities;
using netDxf.IO;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        internal readonly List<EntityObject> entities = new List<EntityObject>();
        internal readonly Layer layer0 = new Layer("0");

        public BlockRecords Blocks { get; } = new BlockRecords();

        /// <summary>
        /// An entity without a layer goes on layer "0"; an insert brings its block. The layers,
        /// linetypes and styles the entities use join the tables when the document is saved.
        /// </summary>
        public void AddEntity(EntityObject entity)
        {
            if (entity.Layer == null)
            {
                entity.Layer = layer0;
            }
            Insert insert = entity as Insert;
            if (insert != null)
            {
                Blocks.Add(insert.Block);
            }
            entities.Add(entity);
        }

        public void AddEntity(IEnumerable<EntityObject> entities)
        {
            foreach (EntityObject entity in entities)
            {
                AddEntity(entity);
            }
        }

        public IEnumerable<Line> Lines => entities.OfType<Line>();
        public IEnumerable<Circle> Circles => entities.OfType<Circle>();
        public IEnumerable<LwPolyline> LwPolylines => entities.OfType<LwPolyline>();
        public IEnumerable<MLine> MLines => entities.OfType<MLine>();
        public IEnumerable<XLine> XLines => entities.OfType<XLine>();
        public IEnumerable<Hatch> Hatches => entities.OfType<Hatch>();
        public IEnumerable<Text> Texts => entities.OfType<Text>();
        public IEnumerable<MText> MTexts => entities.OfType<MText>();
        public IEnumerable<Dimension> Dimensions => entities.OfType<Dimension>();
        public IEnumerable<Viewport> Viewports => entities.OfType<Viewport>();
        public IEnumerable<Spline> Splines => entities.OfType<Spline>();
        public IEnumerable<Wipeout> Wipeouts => entities.OfType<Wipeout>();

        /// <summary>
        /// Reads the model-space lines, circles, polylines, texts and aligned dimensions of an
        /// ASCII DXF, with the layers, linetypes and styles they use; other kinds are skipped.
        /// </summary>
        public static DxfDocument Load(string file)
        {
            using (StreamReader stream = new StreamReader(file, DxfWriter.Encoding))
            {
                return new DxfReader(stream).Read();
            }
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
