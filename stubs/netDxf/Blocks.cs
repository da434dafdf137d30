// Replacement for the DXF library netDxf (see Vectors.cs): named groups of entities that inserts
// place, and the documents' list of them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using netDxf.Blocks;
using netDxf.Entities;

namespace netDxf.Blocks
{
    public class Block
    {
        public string Name { get; }
        public List<EntityObject> Entities { get; } = new List<EntityObject>();
        internal List<AttributeDefinition> AttributeDefinitions { get; } = new List<AttributeDefinition>();

        public Block(string name) : this(name, null, null)
        {
        }

        public Block(string name, IEnumerable<EntityObject> entities, IEnumerable<AttributeDefinition> attributes)
        {
            Name = name;
            Entities.AddRange(entities ?? new EntityObject[0]);
            AttributeDefinitions.AddRange(attributes ?? new AttributeDefinition[0]);
        }
    }
}

namespace netDxf.Collections
{
    /// <summary>
    /// A document's blocks in the order they came. Names are unique: a block under a name already
    /// present is not added again, and inserts of it show the block first added under that name.
    /// </summary>
    public class BlockRecords : IEnumerable<Block>
    {
        private readonly List<Block> blocks = new List<Block>();

        public IEnumerable<string> Names => blocks.Select(b => b.Name);

        /// <summary>
        /// Returns the block the document keeps under the name. The inserts nested in the block
        /// bring their blocks too; the layers and styles its entities use join when the document
        /// is saved, so entities may still be added to the block after this.
        /// </summary>
        public Block Add(Block block)
        {
            Block present = blocks.FirstOrDefault(b => b.Name == block.Name);
            if (present != null)
            {
                return present;
            }
            blocks.Add(block);
            foreach (Insert nested in block.Entities.OfType<Insert>())
            {
                Add(nested.Block);
            }
            return block;
        }

        public IEnumerator<Block> GetEnumerator() => blocks.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
