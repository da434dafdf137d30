using System.Collections.Generic;

namespace TalmeVel
{
    /// <summary>
    /// Section-designer sections parsed from the .$et text: SDcolumn[k] belongs to nameSDcolumn[k]
    /// (with its angle angleSDcolumn[k]) and SDpier[k] to nameSDpier[k].
    /// </summary>
    public class SectionDesigner
    {
        public List<string> nameSDcolumn = new List<string>();
        public List<double> angleSDcolumn = new List<double>();
        public List<SectionDesignerfigures> SDcolumn = new List<SectionDesignerfigures>();
        public List<string> nameSDpier = new List<string>();
        public List<SectionDesignerfigures> SDpier = new List<SectionDesignerfigures>();
    }

    /// <summary>
    /// The shapes of one section-designer section.
    /// </summary>
    public class SectionDesignerfigures : System.ICloneable
    {
        public List<SDPoly> polys = new List<SDPoly>();
        public List<SDRectRebar> rectRebars = new List<SDRectRebar>();
        public List<SDCircularRebar> circrebars = new List<SDCircularRebar>();
        public List<SDLineRebar> lineRebars = new List<SDLineRebar>();
        public List<SDRebar> rebars = new List<SDRebar>();

        /// <summary>
        /// This is a shallow copy: the copy shares the five lists with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
