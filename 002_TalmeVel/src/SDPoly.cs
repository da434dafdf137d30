/*
 * Holds an outline as a list of points, plus separate per-edge and per-corner bar lists and one
 * tie bar's data. Each list starts empty, and nothing here keeps the lists the same length, so
 * matching indexes depend on whoever fills them.
 */
using System;
using System.Collections.Generic;
using netDxf;
namespace TalmeVel
{
    public class SDPoly
    {
        public List<Vector2> contorno = new List<Vector2>();
        public List<String> edgebarsize = new List<string>();
        public List<double> edgebardiam = new List<double>();
        public List<double> edgebararea = new List<double>();
        public List<double> edgebarnumber = new List<double>();
        public List<double> edgebarcover = new List<double>();
        public List<String> cornerbarsize = new List<string>();
        public List<double> cornerbardiam = new List<double>();
        public List<double> cornerbararea = new List<double>();
        public List<Vector2> cornerbarpos = new List<Vector2>();
        public string tiebarsize;
        public double tiearea = 0;
        public double tiediam = 0;
    }
}
