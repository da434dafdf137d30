/*
 * Holds a rectangle's width, height, rotation and position, with edge and corner bar lists and one
 * tie bar's data. Rotation and tie figures start at zero; the lists start empty and nothing keeps
 * their lengths matched.
 */
using netDxf;
using System;
using System.Collections.Generic;

namespace TalmeVel
{
    public class SDRectRebar
    {
        public double widht, height, rotacion = 0; 
        public Vector2 posicion;
        public List<String> edgebarsize = new List<string>();
        public List<double> edgebardiam = new List<double>();
        public List<double> edgebararea = new List<double>();
        public List<double> edgebarnumber = new List<double>();
        public List<String> cornerbarsize = new List<string>();
        public List<double> cornerbardiam = new List<double>();
        public List<double> cornerbararea = new List<double>();
        public List<Vector2> cornerbarpos = new List<Vector2>();
        public string tiebarsize;
        public double tiediam = 0;
        public double tiearea = 0;
    }
}
