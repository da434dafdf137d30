/*
 * Draws a chosen frame section and the stirrup layout along its length. The combo box picks a
 * section from data.frame_Section, and Section paints its cross-section on canvas. Section also
 * sets index, index3, width_, height_ and the bar counts, which the detail drawings read later. So
 * Section must run before canvas_detalles repaints, and ActualizarSection calls the two in that
 * order. When the section name is found in data.column_Rebar, index3 is not -1 and DrawColumn
 * draws a column elevation; otherwise DrewBeam draws a beam between two columns. The spacing boxes
 * and check boxes only call Actualizar, which repaints the detail panel from the current control
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using netDxf;
using netDxf.Entities;

namespace TalmeVel
{
    public class Seccions_Specifications : Form
    {

        
        /// <summary>
        /// Supplies the section names, the t2/t3 dimensions and the column rebar lists. Form1_Load
        /// reads it, so it must be assigned before the form loads.
        /// </summary>
        public TalmeVel.Data data;
        /// <summary>
        /// Supplies the beam width and height thresholds for extra bars and first_tie_beam, the
        /// offset of the first stirrup from a support.
        /// </summary>
        public TalmeVel.UserParameters parameters;
        private Label seccionName;
        private Label rebarName;
        private Label S1;
        private Label S2;
        private Label S3;
        private Label L3;
        private Label L1;
        private ComboBox seccionNameBox;

        //Variables Globales
        private float width_ = 0.5f;
        /// <summary>
        /// width_ and height_ hold the starting defaults only until Section overwrites them with t2
        /// and t3 of the selected section. DrawColumn also reads them to scale its elevation.
        /// </summary>
        private float height_ = 0.5f;
        /// <summary>
        /// Cover in section units. Section multiplies it by scala and DrawColumn by esc to get
        /// pixels; DrewBeam uses its own literal instead of this field.
        /// </summary>
        private float cover_ = 0.06f;
        /// <summary>
        /// Used as both the width and height of each bar ellipse, so it sets the drawn bar
        /// diameter.
        /// </summary>
        private float radio_ = 0.03f;
        /// <summary>
        /// Pixels per section unit for the cross-section, recomputed on every Section call.
        /// </summary>
        private float scala = 8;
        /// <summary>
        /// Bars per face along axis 3 (top and bottom rows) and along axis 2 (side columns),
        /// corners included. They come from column_Rebar for columns, or are set to 3 in the beam
        /// branch when a threshold is met; otherwise they keep whatever an earlier call left.
        /// </summary>
        int NumberR3Bars = 0, NumberR2Bars=0;
        string Rename = "None";
        string RCname = "OtraBarra";
        /// <summary>
        /// This field stays null. canvas_Paint_Column_Beam passes it to the drawing methods, but
        /// each of them replaces the argument with its own Graphics from CreateGraphics.
        /// </summary>
        Graphics gObject = null;
        /// <summary>
        /// index is the combo position used to read the frame_Section lists. index3 is the matching
        /// position in column_Rebar.Name, or -1 when the name is absent, and that -1 decides
        /// between the beam and column detail.
        /// </summary>
        int index = 0, index3 = 0;
        private Panel canvas;
        /// <summary>
        /// Panel for the longitudinal detail, painted by canvas_Paint_Column_Beam.
        /// </summary>
        private Panel canvas_detalles;
        private Button button1;
        /// <summary>
        /// S1, S2 and S3 are stirrup spacings, and L1 and L3 are the zone lengths at the two ends,
        /// all in section units. The detail methods turn them into pixels by multiplying by esc.
        /// </summary>
        private NumericUpDown textS1;
        private NumericUpDown textS2;
        private NumericUpDown textS3;
        private NumericUpDown textL1;
        private NumericUpDown textL3;
        /// <summary>
        /// checkBox1 switches on absolute L1/L3 entry and checkBox2 turns L1/L3 into fractions of
        /// the length. Each handler unchecks the other box, so at most one is on, though both may
        /// be off.
        /// </summary>
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        /// <summary>
        /// Divisors for the fraction mode. Both set to 2 means L1 and L3 cover the whole length,
        /// and the detail methods then hide the middle S2 zone.
        /// </summary>
        private NumericUpDown textL3_;
        private NumericUpDown textL1_;
        private Label L3_;
        private Label L1_;
        private Label label1;
        private Label label2;
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Builds the controls only. The caller must assign data and parameters before the form is
        /// shown, because Load and every paint read them.
        /// </summary>
        public Seccions_Specifications()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores e.Graphics and redraws through Section, which paints with its own CreateGraphics
        /// context.
        /// </summary>
        private void canvas_Paint(object sender, PaintEventArgs e)
        {
            Section();
        }

        /// <summary>
        /// Handles a combo change. Section goes first so that index3, width_ and height_ are
        /// current before Actualizar forces the detail panel to repaint and read them.
        /// </summary>
        public void ActualizarSection(object sender, EventArgs e)
        {
            Section();
            Actualizar(sender,e);
        }

        /// <summary>
        /// Reads the selected section, stores its sizes and bar counts in the fields, then paints
        /// the section outline, the bars, the local 2/3 axes and a center mark onto canvas.
        /// </summary>
        public void Section()
        {

            index = seccionNameBox.SelectedIndex;
            // Links frame section to column rebar by exact name equality. A section with no
            // matching rebar name gets -1 and is treated as a beam below.
            index3 = data.column_Rebar.Name.FindIndex(n => n == data.frame_Section.MyNames[index]);
            // t2 becomes the horizontal size and t3 the vertical size on screen.
            width_ = (float)data.frame_Section.t2[index];
            height_ = (float)data.frame_Section.t3[index];

           
            // When there is no rebar entry, the counts keep their previous values until the beam
            // branch sets them.
            if (index3 != -1){
                NumberR3Bars = data.column_Rebar.NumberR3Bars[index3];
                NumberR2Bars = data.column_Rebar.NumberR2Bars[index3];
            }
  
            // A local variable that hides the field of the same name; it is disposed at the end of
            // this method.
            Graphics gObject = canvas.CreateGraphics();
            Brush black = new SolidBrush(System.Drawing.Color.Black);
            Brush blue = new SolidBrush(System.Drawing.Color.Blue);
            Brush red = new SolidBrush(System.Drawing.Color.Red);

            Pen blackPen = new Pen(black, 2);
            Pen blackPen1 = new Pen(black, 1);
            Pen bluePen = new Pen(blue, 3);
            Pen redPen = new Pen(new SolidBrush(System.Drawing.Color.Red), 2);
            Font font = new Font("Arial", 12);
            SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Black);
            StringFormat drawFormat = new StringFormat();

            // Fits the section into 80% of whichever canvas side is tighter. On the 208x176 canvas
            // with a 0.5x0.5 section, width gives 332.8 and height gives 281.6, so scala is 281.6.
            scala = (float)(canvas.Width * 0.8 / width_);
            if (scala > canvas.Height * 0.8 / height_) scala = (float)(canvas.Height * 0.8 / height_);
 
            // With scala 281.6, w and h are 140.8 px, rcm is about 16.9 px and r is about 8.4 px.
            float w = width_ * scala, h = height_ * scala,rcm=cover_*scala,r=radio_*scala;
            // Shifted by r/2 because ellipses are placed by their top-left corner, so the bar
            // boxes end up centered on the intended points.
            float posx = canvas.Width / 2 - r / 2, posy = canvas.Height / 2 - r / 2;

            netDxf.Vector2 posC = new Vector2(posx, posy);
      

            gObject.FillRectangle(new SolidBrush(System.Drawing.Color.White), 0, 0, canvas.Width, canvas.Height);

         
            // Corner bar boxes inset by the cover on each side. A is top-left, B top-right, C
            // bottom-right and D bottom-left, since y grows downward.
            netDxf.Vector2 A = new Vector2(posx - w/2 + rcm, posy - h/2 + rcm);
            netDxf.Vector2 B = new Vector2(posx + w / 2 - rcm, posy - h / 2 + rcm);
            netDxf.Vector2 C = new Vector2(posx + w / 2 - rcm, posy + h / 2 - rcm);
            netDxf.Vector2 D = new Vector2(posx - w / 2 + rcm, posy + h / 2 - rcm);

        
            // The concrete outline is centered on the canvas directly, without the r/2 shift
            // applied to the bars.
            gObject.DrawRectangle(blackPen, canvas.Width / 2 - w / 2, canvas.Height / 2 - h / 2, w, h);
            gObject.FillRectangle(new SolidBrush(System.Drawing.Color.LightGray), canvas.Width / 2 - w / 2, canvas.Height / 2 - h / 2, w, h);

            // The four corner bars are drawn whatever the rebar data says.
            gObject.FillEllipse(blue, (float)A.X, (float)A.Y, r, r);
            gObject.FillEllipse(blue, (float)B.X, (float)B.Y, r, r);
            gObject.FillEllipse(blue, (float)C.X, (float)C.Y, r, r);
            gObject.FillEllipse(blue, (float)D.X, (float)D.Y, r, r);


            gObject.DrawEllipse(blackPen1, (float)A.X, (float)A.Y, r, r);
            gObject.DrawEllipse(blackPen1, (float)B.X, (float)B.Y, r, r);
            gObject.DrawEllipse(blackPen1, (float)C.X, (float)C.Y, r, r);
            gObject.DrawEllipse(blackPen1, (float)D.X, (float)D.Y, r, r);


            

            // Clear width between the top corner bars, w minus twice the cover.
            double h1 = Vector2.Distance(A, B);

            if (index3 != -1)
            {
          
                // Only intermediate bars are drawn here, from i = 1 to N-2 at steps of h1/(N-1),
                // in the top row from A and the bottom row from D. With NumberR3Bars = 4 they sit
                // at one third and two thirds of h1; with 2 or fewer none are drawn.
                for (int i = 1; i < NumberR3Bars - 1; i++)
                {
                    Vector2 Rloc1 = new Vector2(A.X + i * h1 / (NumberR3Bars - 1), A.Y);
                    gObject.FillEllipse(blue, (float)Rloc1.X, (int)Rloc1.Y, r, r);
                    gObject.DrawEllipse(blackPen1, (float)Rloc1.X, (int)Rloc1.Y, r, r);


                    Vector2 Rloc2 = new Vector2(D.X + i * h1 / (NumberR3Bars - 1), D.Y);
                    gObject.FillEllipse(blue, (float)Rloc2.X, (float)Rloc2.Y, r, r);
                    gObject.DrawEllipse(blackPen1, (float)Rloc2.X, (float)Rloc2.Y, r, r);

                }

                // The same split vertically, placing side bars below A on the left face and below
                // B on the right face.
                double h2 = Vector2.Distance(A, D);
                for (int j = 1; j < NumberR2Bars - 1; j++)
                {
                    Vector2 Rloc1 = new Vector2(A.X, A.Y + j * h2 / (NumberR2Bars - 1));
                    gObject.FillEllipse(blue, (float)Rloc1.X, (float)Rloc1.Y, r, r);
                    gObject.DrawEllipse(blackPen1, (float)Rloc1.X, (float)Rloc1.Y, r, r);


                    Vector2 Rloc2 = new Vector2(B.X, B.Y + j * h2 / (NumberR2Bars - 1));
                    gObject.FillEllipse(blue, (float)Rloc2.X, (float)Rloc2.Y, r, r);
                    gObject.DrawEllipse(blackPen1, (float)Rloc2.X, (float)Rloc2.Y, r, r);
                }
            }

            else
            {
                // Beam bars are drawn red at 75% of the column bar size.
                r *= 0.75f;
                // For a wide enough beam one extra bar goes in the middle of the top and bottom
                // rows. With N = 3 the loop runs only for i = 1, which lands at h1/2.
                if (width_ >= parameters.beam_maximun_width_without_hook)
                {
                    NumberR3Bars = 3;
                    for (int i = 1; i < NumberR3Bars - 1; i++){

                        Vector2 Rloc1 = new Vector2(A.X + i * h1 / (NumberR3Bars - 1), A.Y);
                        gObject.FillEllipse(red, (float)Rloc1.X, (int)Rloc1.Y, r, r);
                        gObject.DrawEllipse(blackPen1, (float)Rloc1.X, (int)Rloc1.Y, r, r);


                        Vector2 Rloc2 = new Vector2(D.X + i * h1 / (NumberR3Bars - 1), D.Y);
                        gObject.FillEllipse(red, (float)Rloc2.X, (float)Rloc2.Y, r, r);
                        gObject.DrawEllipse(blackPen1, (float)Rloc2.X, (float)Rloc2.Y, r, r);

                    }

                }

                double h2 = Vector2.Distance(A, D);
                // Likewise, a deep enough beam gets one mid-height bar on each side face.
                if (height_ >= parameters.beam_maximun_height_without)
                {
                    NumberR2Bars = 3;
                    for (int j = 1; j < NumberR2Bars - 1; j++){
                        Vector2 Rloc1 = new Vector2(A.X, A.Y + j * h2 / (NumberR2Bars - 1));
                        gObject.FillEllipse(red, (float)Rloc1.X, (float)Rloc1.Y, r, r);
                        gObject.DrawEllipse(blackPen1, (float)Rloc1.X, (float)Rloc1.Y, r, r);


                        Vector2 Rloc2 = new Vector2(B.X, B.Y + j * h2 / (NumberR2Bars - 1));
                        gObject.FillEllipse(red, (float)Rloc2.X, (float)Rloc2.Y, r, r);
                        gObject.DrawEllipse(blackPen1, (float)Rloc2.X, (float)Rloc2.Y, r, r);
                    }

                }
            }


            // Red arrows 40 px long point up from the canvas center (labelled 2) and left
            // (labelled 3), and a short blue cross marks the center.
            int widthAxis = 10;
            gObject.DrawLine(redPen, this.canvas.Width / 2, this.canvas.Height / 2, this.canvas.Width / 2, this.canvas.Height / 2 - widthAxis * 4);
            gObject.DrawLine(redPen, this.canvas.Width / 2 + 5, this.canvas.Height / 2 - widthAxis * 4 + 9, this.canvas.Width / 2, this.canvas.Height / 2 - widthAxis * 4);
            gObject.DrawLine(redPen, this.canvas.Width / 2 - 5, this.canvas.Height / 2 - widthAxis * 4 + 9, this.canvas.Width / 2, this.canvas.Height / 2 - widthAxis * 4);

            gObject.DrawLine(redPen, this.canvas.Width / 2, this.canvas.Height / 2, this.canvas.Width / 2 - widthAxis * 4, this.canvas.Height / 2);
            gObject.DrawLine(redPen, this.canvas.Width / 2 - widthAxis * 4 + 9, this.canvas.Height / 2 + 5, this.canvas.Width / 2 - widthAxis * 4, this.canvas.Height / 2);
            gObject.DrawLine(redPen, this.canvas.Width / 2 - widthAxis * 4 + 9, this.canvas.Height / 2 - 5, this.canvas.Width / 2 - widthAxis * 4, this.canvas.Height / 2);
            gObject.DrawString("2", font, drawBrush, this.canvas.Width / 2 - 15, this.canvas.Height / 2 - widthAxis * 4, drawFormat);
            gObject.DrawString("3", font, drawBrush, this.canvas.Width / 2 - widthAxis * 4, this.canvas.Width / 2 - widthAxis * 4 + 10, drawFormat);

            gObject.DrawLine(bluePen, this.canvas.Width / 2, this.canvas.Height / 2 - widthAxis, this.canvas.Width / 2, this.canvas.Height / 2 + widthAxis);
            gObject.DrawLine(bluePen, this.canvas.Width / 2 - widthAxis, this.canvas.Height / 2, this.canvas.Width / 2 + widthAxis, this.canvas.Height / 2);


            //Description Rebar
            string rename = ((NumberR2Bars + NumberR3Bars - 4) * 2 + 4).ToString() + "ø" + Rename;
            // Total bar count. Two rows of NumberR3Bars and two of NumberR2Bars share four
            // corners, so the total is 2(N2+N3-4)+4. With N3 = 4 and N2 = 3 that gives 10.
            string rcname= ((NumberR2Bars + NumberR3Bars - 4) * 2 + 4).ToString() + "ø" + Rename;
            // Disposes the font, the text brush and the Graphics created above.
            font.Dispose();
            drawBrush.Dispose();
            gObject.Dispose();
        }

        /// <summary>
        /// Both methods run on every paint, but each draws only for its own case: DrawColumn when
        /// index3 is not -1, DrewBeam when it is -1. Both use the index3 left by the last Section
        /// call.
        /// </summary>
        private void canvas_Paint_Column_Beam(object sender, PaintEventArgs e)
        {
            DrawColumn(gObject, index3);
            DrewBeam(gObject, index3);
        }

        /// <summary>
        /// Draws a column elevation: a beam slice across the top with stubs on each side, and the
        /// column below it. It adds longitudinal bars, a dimension line for the L3/S2/L1 zones and
        /// stirrups at S3 near the top, S1 near the bottom and S2 in the middle.
        /// </summary>
        public void DrawColumn(Graphics gObject, int index3)
        {

            if (index3 != -1)

            {
                // The incoming argument is replaced by a Graphics for the detail panel.
                gObject = canvas_detalles.CreateGraphics();
                Brush black = new SolidBrush(System.Drawing.Color.Black);

                Pen blackPen = new Pen(black, 2);
                Pen redPen = new Pen(new SolidBrush(System.Drawing.Color.Red), 2);
                Pen bluePen = new Pen(new SolidBrush(System.Drawing.Color.Blue), 2);
                Pen redPen1 = new Pen(new SolidBrush(System.Drawing.Color.Red), 2);
                Font font = new Font("Arial", 12);
                SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Black);
                StringFormat drawFormat = new StringFormat();

                // Fits six times the larger section side into 90% of the panel height. For a 357
                // px panel and 0.5 units this gives 107.1 px per unit and b = 53.55 px, so the
                // b-deep beam plus the 5b column fill 321.3 px.
                float esc = (float)(canvas_detalles.Height * 0.9 / (Math.Max(width_, height_) * (6f)));
                float b = Math.Max(width_, height_) * esc;
                float widthAxis = b;
                float widthBeam = b * 2f, heightBeam = b * 5f;
                // Converts the spacings, lengths and first-tie offset to pixels using the same
                // esc.
                float S1 = (float)(float)textS1.Value * esc, S2 =(float)(float)textS2.Value * esc, S3 =(float)(float)textS3.Value * esc, L1 =(float)(float)textL1.Value * esc, L3 = (float)(float)textL3.Value * esc, TieBeamLength = (float)parameters.first_tie_beam * esc;
                float RCM = cover_ * esc;

            

                // In absolute mode, when L1+L3 would leave less than 3·S2 of the 6b height, every
                // length is multiplied by heightBeam/(L1+L3+4·S2). For example, L1+L3 = 267.75 px
                // and S2 = 21.42 px give a ratio of about 0.758, after which L1+L3+4·S2 equals
                // heightBeam exactly.
                if (checkBox1.Checked)
                {
                    L1 = (float)(float)textL1.Value * esc;
                    L3 = (float)(float)textL3.Value * esc;
                    if ((L1 + L3) > (b * 6 - S2 * 3))
                    {
                        esc = heightBeam / (L1 + L3 + S2 * 4);
                        S1 *= esc;
                        S2 *= esc;
                        S3 *= esc;
                        L1 *= esc;
                        L3 *= esc;
                        TieBeamLength *= esc;

                    }
                }
                // In fraction mode the zone length is 6b divided by the divisor. With b = 53.55
                // and a divisor of 4, L1 is 321.3/4 ≈ 80.3 px.
                if (checkBox2.Checked)
                {
                    L1 =b*6 / (float)(float)textL1_.Value;
                    L3 =b*6 / (float)(float)textL3_.Value;           
                }

                // Nothing is drawn unless every length is positive. A zero S1 or S3 would also
                // keep the stirrup loops below from ever advancing.
                if (S1 > 0 && S2 > 0 && S3 > 0 && L1 > 0 && L3 > 0)
                {
                    // Fixed pixel offset of the drawing from the panel's top-left area; Center.X
                    // plus TL.X is the column axis.
                    Vector2 TL = new Vector2(30, 20);
                    Vector2 Center = new Vector2(canvas_detalles.Width / 2, canvas_detalles.Height / 2);





                    // Beam slice outline: the top edge and the b-deep stubs reach 2b on each side
                    // of the column. The column faces then run down heightBeam from the beam's
                    // underside.
                    gObject.DrawLine(blackPen, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y, (int)Center.X - widthAxis / 2 + (float)TL.X, (int)TL.Y);
                    gObject.DrawLine(blackPen, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y, (int)Center.X + widthBeam + (float)TL.X, (int)TL.Y);
                    gObject.DrawLine(blackPen, (int)Center.X - widthAxis / 2 + (float)TL.X, (int)TL.Y, (int)Center.X - widthBeam + (float)TL.X, (int)TL.Y);
                    gObject.DrawLine(blackPen, (int)Center.X + widthBeam + (float)TL.X, (int)TL.Y + b, (int)Center.X + widthBeam + (float)TL.X, (int)TL.Y);
                    gObject.DrawLine(blackPen, (int)Center.X - widthBeam + (float)TL.X, (int)TL.Y + b, (int)Center.X - widthBeam + (float)TL.X, (int)TL.Y);
                    gObject.DrawLine(blackPen, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y + b, (int)Center.X + widthBeam + (float)TL.X, (int)TL.Y + b);
                    gObject.DrawLine(blackPen, (int)Center.X - widthAxis / 2 + (float)TL.X, (int)TL.Y + b, (int)Center.X - widthBeam + (float)TL.X, (int)TL.Y + b);
                    gObject.DrawLine(blackPen, (int)Center.X - widthAxis / 2 + (float)TL.X, (int)TL.Y + b, (int)Center.X - widthAxis / 2 + (float)TL.X, (int)TL.Y + b + heightBeam);
                    gObject.DrawLine(blackPen, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y + b, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y + b + heightBeam);
                    gObject.DrawLine(blackPen, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y + b, (int)Center.X + widthAxis / 2 + (float)TL.X, (int)TL.Y + b + heightBeam);
                    // Longitudinal bars drawn inside each column face at the cover distance, from
                    // the top down to the bottom.
                    gObject.DrawLine(redPen, (int)Center.X - widthAxis / 2 + (float)TL.X+RCM, (int)TL.Y+RCM, (int)Center.X - widthAxis / 2 + (float)TL.X+RCM, (int)TL.Y + b + heightBeam);
                    gObject.DrawLine(redPen, (int)Center.X + widthAxis / 2 + (float)TL.X-RCM, (int)TL.Y+RCM, (int)Center.X + widthAxis / 2 + (float)TL.X-RCM, (int)TL.Y + b + heightBeam);

                    //Dimension L1, L3, S1 ,S3

                    float distance = 100f;
                    // The dimension line sits 100 px left of the column. L3 is measured from the
                    // top, L1 from the bottom, and the segment between them is the S2 zone; the
                    // short blue diagonals are tick marks.
                    gObject.DrawLine(redPen, (int)Center.X - b + (float)TL.X - distance, (int)TL.Y, (int)Center.X - b + (float)TL.X - distance, (int)TL.Y + L3);
                    gObject.DrawLine(bluePen, (int)Center.X - b + 6 + (float)TL.X - distance, (int)TL.Y + 3, (int)Center.X - b - 6 + (float)TL.X - distance, (int)TL.Y - 3);
                    gObject.DrawLine(bluePen, (int)Center.X - b + 6 + (float)TL.X - distance, (int)TL.Y + L3 + 3, (int)Center.X - b - 6 + (float)TL.X - distance, (int)TL.Y + L3 - 3);
                    gObject.DrawString("L3", font, drawBrush, (int)Center.X - b - 30 + (float)TL.X - distance, (int)TL.Y + L3 / 2, drawFormat);
                    gObject.DrawString("S3", font, drawBrush, (int)Center.X - b + 8 + (float)TL.X - distance, (int)TL.Y + L3 / 2, drawFormat);

                    gObject.DrawLine(redPen, (int)Center.X - b + (float)TL.X - distance, (int)TL.Y + L3, (int)Center.X - b + (float)TL.X - distance, (int)TL.Y + b + heightBeam - L1);

                    // The S2 label is hidden only in fraction mode with both divisors at 2. Then
                    // L1 and L3 are each 3b and together cover the full 6b, so no middle zone
                    // remains.
                    if ((textL1_.Value!=2 || textL3_.Value!=2) || checkBox2.Checked==false)
                    {
                        gObject.DrawString("S2", font, drawBrush, (int)Center.X - b + 8 + (float)TL.X - distance, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2, drawFormat);
                    }
                    gObject.DrawLine(redPen, (int)Center.X - b + (float)TL.X - distance, (int)TL.Y + b + heightBeam, (int)Center.X - b + (float)TL.X - distance, (int)TL.Y + b + heightBeam - L1);
                    gObject.DrawLine(bluePen, (int)Center.X - b + 6 + (float)TL.X - distance, (int)TL.Y + b + heightBeam + 3, (int)Center.X - b - 6 + (float)TL.X - distance, (int)TL.Y + b + heightBeam - 3);
                    gObject.DrawLine(bluePen, (int)Center.X - b + 6 + (float)TL.X - distance, (int)TL.Y + b + heightBeam - L1 + 3, (int)Center.X - b - 6 + (float)TL.X - distance, (int)TL.Y + b + heightBeam - L1 - 3);
                    gObject.DrawString("L1", font, drawBrush, (int)Center.X - b - 30 + (float)TL.X - distance, (int)TL.Y + b + heightBeam - L1 / 2, drawFormat);
                    gObject.DrawString("S1", font, drawBrush, (int)Center.X - b + 8 + (float)TL.X - distance, (int)TL.Y + b + heightBeam - L1 / 2, drawFormat);

                    // distanceS and endS are the x positions of the two bar lines, so each stirrup
                    // spans between the cover lines. The top zone starts at the first-tie offset
                    // plus the cover and steps down by S3 until it passes TL.Y+L3.
                    float distanceS = (int)Center.X + widthAxis / 2 + (float)TL.X - RCM;
                    float startS = (int)TL.Y + TieBeamLength + RCM;
                    float endS = (int)Center.X - widthAxis / 2 + (float)TL.X + RCM;
                    float finalS = (int)TL.Y + L3;
                    while (startS <= finalS)
                    {
                        gObject.DrawLine(bluePen,
                            distanceS,
                            startS,
                            endS,
                            startS);
                        startS += S3;
                    }
                    // The bottom zone starts the first-tie offset above the column bottom and
                    // steps upward by S1 until it passes the L1 mark.
                    startS = (int)TL.Y - TieBeamLength + b + heightBeam;
                    finalS = (int)TL.Y + b + heightBeam - L1;
                    while (startS >= (int)TL.Y + b + heightBeam - L1){
                        gObject.DrawLine(bluePen,
                            distanceS,
                            startS,
                            endS,
                            startS);
                        startS -= S1;
                    }

                    // Three middle stirrups: one at the midpoint between the end zones and one S2
                    // above and below it, shown only when the S2 zone exists.
                    if ((textL1_.Value != 2 || textL3_.Value != 2) || checkBox2.Checked == false)
                    {
                        gObject.DrawLine(redPen1, distanceS, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2, endS, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2);
                        gObject.DrawLine(redPen1, distanceS, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2 + S2, endS, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2 + S2);
                        gObject.DrawLine(redPen1, distanceS, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2 - S2, endS, ((int)TL.Y + L3 + ((int)TL.Y + b + heightBeam - L1)) / 2 - S2);
                    }
                    gObject.Dispose();
                }
            }

        }



        /// <summary>
        /// Draws a beam elevation between two columns at a fixed scale. It adds top and bottom
        /// bars, end zones of stirrups at S1 from the left and S3 from the right, three S2 stirrups
        /// in the middle and a dimension line above the beam.
        /// </summary>
        public void DrewBeam(Graphics gObject, int index3)
        {
         
                if (index3 == -1)
                {
                gObject = canvas_detalles.CreateGraphics();
                Brush black = new SolidBrush(System.Drawing.Color.Black);

                Pen blackPen = new Pen(black, 2);
                Pen redPen = new Pen(new SolidBrush(System.Drawing.Color.Red), 2);
                Pen bluePen = new Pen(new SolidBrush(System.Drawing.Color.Blue), 2);
                Pen redPen1 = new Pen(new SolidBrush(System.Drawing.Color.Red), 2);
                Font font = new Font("Arial", 12);
                SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.Black);
                StringFormat drawFormat = new StringFormat();

                // Fixed 100 px per section unit with no fit to the panel. The columns are drawn as
                // wide as the widest t2 among all sections, and the beam depth is t3 of the
                // selected one.
                float esc = 100;
                float Width= (float)Enumerable.Max(data.frame_Section.t2)*esc; ;
                float Height = (float)data.frame_Section.t3[index]*esc;
                
                float XI= 0;
                float YI = 20;
                // A cover of 0.06 units gives 6 px here.
                float RCM = 0.06f*esc;
                float RM=0.01f*esc;
                float S1=(float)(float)textS1.Value * esc;
                float S2= (float)(float)textS2.Value * esc;
                float S3 = (float)(float)textS3.Value * esc;
                float L1 = (float)(float)textL1.Value * esc;
                float L3 = (float)(float)textL3.Value * esc;

                // Clear span between the two columns. A 581 px panel with a widest t2 of 0.6
                // leaves 581 − 120 = 461 px.
                float beamLength = canvas_detalles.Width- XI*2- Width*2;
                float TieBeamLength = (float)parameters.first_tie_beam * esc;

                if (checkBox1.Checked)
                {
                    L1 = (float)(float)textL1.Value * esc;
                    L3 = (float)(float)textL3.Value * esc;
                    // The same rescale as the column, against the span. With L1+L3 = 500 px and S2
                    // = 20 px, 500 > 461 − 60, so the ratio is 461/580 ≈ 0.795 and L1+L3+4·S2 then
                    // equals 461.
                    if ((L1 + L3) > (beamLength - S2 * 3))
                    {
                        esc = beamLength / (L1 + L3 + S2 * 4);
                        S1 *= esc;
                        S2 *= esc;
                        S3 *= esc;
                        L1 *= esc;
                        L3 *= esc;
                        TieBeamLength *= esc;

                    }
                }
                if (checkBox2.Checked)
                {
                    // In fraction mode a divisor of 4 on a 461 px span gives 115.25 px.
                    L1 = beamLength / (float)(float)textL1_.Value;
                    L3 = beamLength / (float)(float)textL3_.Value;
                }

                Vector2 Center = new Vector2(0, 0);
                if (S1 > 0 && S2 > 0 && S3 > 0 && L1 > 0 && L3 > 0)
                {
   
                    // Each column runs from YI to YI above the panel bottom and has a gap where
                    // the beam meets its inner face.
                    gObject.DrawLine(blackPen, XI + Width, YI, XI, YI);
                    gObject.DrawLine(blackPen, XI + Width, canvas_detalles.Height - YI, XI, canvas_detalles.Height - YI);
                    gObject.DrawLine(blackPen, XI + Width, YI, XI + Width, canvas_detalles.Height / 2 - Height / 2);
                    gObject.DrawLine(blackPen, XI + Width, canvas_detalles.Height / 2 + Height / 2, XI + Width, canvas_detalles.Height - YI);

                    gObject.DrawLine(blackPen, canvas_detalles.Width - XI - Width, YI, canvas_detalles.Width - XI, YI);
                    gObject.DrawLine(blackPen, canvas_detalles.Width - XI - Width, canvas_detalles.Height - YI, canvas_detalles.Width - XI, canvas_detalles.Height - YI);
                    gObject.DrawLine(blackPen, canvas_detalles.Width - XI - Width, YI, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 - Height / 2);
                    gObject.DrawLine(blackPen, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 + Height / 2, canvas_detalles.Width - XI - Width, canvas_detalles.Height - YI);

                    // The beam's top and bottom edges are centered vertically and join the inner
                    // faces of the two columns.
                    gObject.DrawLine(blackPen, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 - Height / 2, XI + Width, canvas_detalles.Height / 2 - Height / 2);
                    gObject.DrawLine(blackPen, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 + Height / 2, XI + Width, canvas_detalles.Height / 2 + Height / 2);


                    // Top and bottom bars run across the full panel width at the cover depth.
                    gObject.DrawLine(redPen, canvas_detalles.Width - XI, canvas_detalles.Height / 2 - Height / 2 + RCM, XI, canvas_detalles.Height / 2 - Height / 2 + RCM);
                    gObject.DrawLine(redPen, canvas_detalles.Width - XI, canvas_detalles.Height / 2 + Height / 2 - RCM, XI, canvas_detalles.Height / 2 + Height / 2 - RCM);



                    // The left end zone starts the first-tie offset past the left column face and
                    // steps right by S1 until it passes L1 from that face. Each stirrup runs
                    // between the two cover lines.
                    float distanceS = XI + Width + TieBeamLength;
                    float startS = canvas_detalles.Height / 2 - Height / 2 + RCM;
                    float endS = canvas_detalles.Height / 2 + Height / 2 - RCM;
                    float finalS = L1 + XI + Width;
                    while (distanceS <= finalS)
                    {
                        gObject.DrawLine(bluePen,
                            distanceS,
                            startS,
                            distanceS,
                            endS);
                        distanceS += S1;
                    }
                    // The mirror of the left zone: it starts from the right column face and steps
                    // left by S3 until it passes L3.
                    distanceS = canvas_detalles.Width - Width - TieBeamLength - XI;
                    startS = canvas_detalles.Height / 2 - Height / 2 + RCM;
                    endS = canvas_detalles.Height / 2 + Height / 2 - RCM;
                    finalS = canvas_detalles.Width - XI - L3 - Width;
                    while (distanceS >= finalS)
                    {
                        gObject.DrawLine(bluePen,
                            distanceS,
                            startS,
                            distanceS,
                            endS);
                        distanceS -= S3;
                    }

                    // The middle stirrups sit at the midpoint between the inner ends of the two
                    // zones and S2 to either side of it, drawn only when the S2 zone exists.
                    if ((textL1_.Value != 2 || textL3_.Value != 2) || checkBox2.Checked == false)
                    {
                        gObject.DrawLine(redPen1, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2, canvas_detalles.Height / 2 - Height / 2 + RCM, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2, canvas_detalles.Height / 2 + Height / 2 - RCM);
                        gObject.DrawLine(redPen1, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2 + S2, canvas_detalles.Height / 2 - Height / 2 + RCM, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2 + S2, canvas_detalles.Height / 2 + Height / 2 - RCM);
                        gObject.DrawLine(redPen1, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2 - S2, canvas_detalles.Height / 2 - Height / 2 + RCM, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2 - S2, canvas_detalles.Height / 2 + Height / 2 - RCM);
                    }

                    //Dimension L1, L3, S1 ,S3

                    float distance = 100f;
                    // The dimension line runs 100 px above the beam top. The L3 span is labelled
                    // at its midpoint, with short red slashes as ticks at both ends.
                    gObject.DrawLine(bluePen, canvas_detalles.Width - XI - L3 - Width, canvas_detalles.Height / 2 - Height / 2 - distance, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 - Height / 2 - distance);
                    gObject.DrawString("S3", font, drawBrush, (canvas_detalles.Width - XI - L3 - Width + (canvas_detalles.Width - XI - Width))/2, canvas_detalles.Height / 2 - Height / 2 - distance, drawFormat);
                    gObject.DrawString("L3", font, drawBrush, (canvas_detalles.Width - XI - L3 - Width + (canvas_detalles.Width - XI - Width)) / 2, canvas_detalles.Height / 2 - Height / 2 - distance - 20, drawFormat);
                    gObject.DrawLine(redPen, canvas_detalles.Width - XI - L3 - Width, canvas_detalles.Height / 2 - Height / 2 - distance, canvas_detalles.Width - XI - L3 - Width - 3, canvas_detalles.Height / 2 - Height / 2 - distance - 6);
                    gObject.DrawLine(redPen, canvas_detalles.Width - XI - L3 - Width, canvas_detalles.Height / 2 - Height / 2 - distance, canvas_detalles.Width - XI - L3 - Width + 3, canvas_detalles.Height / 2 - Height / 2 - distance + 6);
                    gObject.DrawLine(redPen, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 - Height / 2 - distance, canvas_detalles.Width - XI - Width + 3, canvas_detalles.Height / 2 - Height / 2 - distance + 6);
                    gObject.DrawLine(redPen, canvas_detalles.Width - XI - Width, canvas_detalles.Height / 2 - Height / 2 - distance, canvas_detalles.Width - XI - Width - 3, canvas_detalles.Height / 2 - Height / 2 - distance - 6);

                    // The S2 span between the zones carries the same hiding rule as the middle
                    // stirrups.
                    gObject.DrawLine(bluePen, canvas_detalles.Width - XI - L3 - Width, canvas_detalles.Height / 2 - Height / 2 - distance, L1 + XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance);
                    if ((textL1_.Value != 2 || textL3_.Value != 2) || checkBox2.Checked == false)
                    {
                        gObject.DrawString("S2", font, drawBrush, (L1 + XI + Width + (canvas_detalles.Width - XI - L3 - Width)) / 2, canvas_detalles.Height / 2 - Height / 2 - distance, drawFormat);
                    }
                    // The L1 span runs from the left column face, with its labels and end ticks.
                    gObject.DrawLine(bluePen, L1 + XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance, XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance);
                    gObject.DrawString("L1", font, drawBrush, (XI + Width + (L1 + XI + Width)) / 2, canvas_detalles.Height / 2 - Height / 2 - distance - 20, drawFormat);
                    gObject.DrawString("S1", font, drawBrush, (XI + Width + (L1 + XI + Width)) / 2, canvas_detalles.Height / 2 - Height / 2 - distance, drawFormat);
                    gObject.DrawLine(redPen, L1 + XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance, L1 + XI + Width + 3, canvas_detalles.Height / 2 - Height / 2 - distance + 6);
                    gObject.DrawLine(redPen, L1 + XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance, L1 + XI + Width - 3, canvas_detalles.Height / 2 - Height / 2 - distance - 6);
                    gObject.DrawLine(redPen, XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance, XI + Width - 3, canvas_detalles.Height / 2 - Height / 2 - distance - 6);
                    gObject.DrawLine(redPen, XI + Width, canvas_detalles.Height / 2 - Height / 2 - distance, XI + Width + 3, canvas_detalles.Height / 2 - Height / 2 - distance + 6);
                }

                }


            }

        /// <summary>
        /// Refresh repaints canvas_detalles straight away through canvas_Paint_Column_Beam, using
        /// the current control values. The cross-section canvas is not redrawn here.
        /// </summary>
        public void Actualizar(object sender, EventArgs e)

        {
           
                canvas_detalles.Refresh();



        }


        private void seccionName_Click(object sender, EventArgs e)
        {

        }
        private void rebarName_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises SelectedIndexChanged, so the first Section and detail
        /// drawing happen here. MyNames must hold at least one name, because selecting index 0 of
        /// an empty list throws.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
         
            seccionNameBox.Items.AddRange(data.frame_Section.MyNames.ToArray());
            seccionNameBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Turning fraction mode on unchecks checkBox1. If that box was checked, its own handler
        /// runs, disables textL1/textL3 and refreshes, so the panel can repaint twice.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                textL1_.Enabled = true;
                textL3_.Enabled = true;
                checkBox1.Checked = false;
            }
            else
            {
                textL1_.Enabled = false;
                textL3_.Enabled = false;
            }

            Actualizar(sender, e);
        }

        /// <summary>
        /// The mirror of checkBox2's handler: absolute mode enables the L1/L3 value boxes and
        /// switches fraction mode off.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                textL1.Enabled = true;
                textL3.Enabled = true;
                checkBox2.Checked = false;
            }
            else
            {
                textL1.Enabled = false;
                textL3.Enabled = false;
            }

            Actualizar(sender, e);
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the events: canvas paints through
        /// canvas_Paint, the combo box calls ActualizarSection, and every numeric box calls
        /// Actualizar. The form starts in fraction mode with the divisor boxes enabled and the
        /// absolute L1/L3 boxes disabled. checkBox2 is set checked before its handler is attached,
        /// so that setting raises no event.
        /// </summary>
        private void InitializeComponent()
        {
            this.canvas = new System.Windows.Forms.Panel();
            this.rebarName = new System.Windows.Forms.Label();
            this.S1 = new System.Windows.Forms.Label();
            this.S2 = new System.Windows.Forms.Label();
            this.S3 = new System.Windows.Forms.Label();
            this.L3 = new System.Windows.Forms.Label();
            this.L1 = new System.Windows.Forms.Label();
            this.seccionNameBox = new System.Windows.Forms.ComboBox();
            this.canvas_detalles = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.textS1 = new System.Windows.Forms.NumericUpDown();
            this.textS2 = new System.Windows.Forms.NumericUpDown();
            this.textS3 = new System.Windows.Forms.NumericUpDown();
            this.textL1 = new System.Windows.Forms.NumericUpDown();
            this.textL3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.textL3_ = new System.Windows.Forms.NumericUpDown();
            this.textL1_ = new System.Windows.Forms.NumericUpDown();
            this.L3_ = new System.Windows.Forms.Label();
            this.L1_ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textS3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL3_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL1_)).BeginInit();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.canvas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.canvas.Location = new System.Drawing.Point(612, 51);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(208, 176);
            this.canvas.TabIndex = 0;
            this.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint);
            // 
            // rebarName
            // 
            this.rebarName.AutoSize = true;
            this.rebarName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rebarName.Location = new System.Drawing.Point(679, 279);
            this.rebarName.Name = "rebarName";
            this.rebarName.Size = new System.Drawing.Size(64, 25);
            this.rebarName.TabIndex = 2;
            this.rebarName.Text = "label1";
            this.rebarName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rebarName.Click += new System.EventHandler(this.rebarName_Click);
            // 
            // S1
            // 
            this.S1.AutoSize = true;
            this.S1.Location = new System.Drawing.Point(31, 13);
            this.S1.Name = "S1";
            this.S1.Size = new System.Drawing.Size(20, 13);
            this.S1.TabIndex = 4;
            this.S1.Text = "S1";
            // 
            // S2
            // 
            this.S2.AutoSize = true;
            this.S2.Location = new System.Drawing.Point(98, 12);
            this.S2.Name = "S2";
            this.S2.Size = new System.Drawing.Size(20, 13);
            this.S2.TabIndex = 6;
            this.S2.Text = "S2";
            // 
            // S3
            // 
            this.S3.AutoSize = true;
            this.S3.Location = new System.Drawing.Point(162, 12);
            this.S3.Name = "S3";
            this.S3.Size = new System.Drawing.Size(20, 13);
            this.S3.TabIndex = 8;
            this.S3.Text = "S3";
            // 
            // L3
            // 
            this.L3.AutoSize = true;
            this.L3.Location = new System.Drawing.Point(339, 15);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(19, 13);
            this.L3.TabIndex = 14;
            this.L3.Text = "L3";
            // 
            // L1
            // 
            this.L1.AutoSize = true;
            this.L1.Location = new System.Drawing.Point(258, 15);
            this.L1.Name = "L1";
            this.L1.Size = new System.Drawing.Size(19, 13);
            this.L1.TabIndex = 10;
            this.L1.Text = "L1";
            // 
            // seccionNameBox
            // 
            this.seccionNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seccionNameBox.FormattingEnabled = true;
            this.seccionNameBox.Location = new System.Drawing.Point(612, 233);
            this.seccionNameBox.Name = "seccionNameBox";
            this.seccionNameBox.Size = new System.Drawing.Size(208, 33);
            this.seccionNameBox.TabIndex = 15;
            this.seccionNameBox.SelectedIndexChanged += new System.EventHandler(this.ActualizarSection);
            // 
            // canvas_detalles
            // 
            this.canvas_detalles.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.canvas_detalles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.canvas_detalles.Location = new System.Drawing.Point(12, 68);
            this.canvas_detalles.Name = "canvas_detalles";
            this.canvas_detalles.Size = new System.Drawing.Size(581, 357);
            this.canvas_detalles.TabIndex = 16;
            this.canvas_detalles.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint_Column_Beam);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(612, 381);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(208, 44);
            this.button1.TabIndex = 17;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textS1
            // 
            this.textS1.DecimalPlaces = 2;
            this.textS1.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.textS1.Location = new System.Drawing.Point(18, 29);
            this.textS1.Name = "textS1";
            this.textS1.Size = new System.Drawing.Size(49, 20);
            this.textS1.TabIndex = 18;
            this.textS1.TabStop = false;
            this.textS1.Value = new decimal(new int[] { 10, 0, 0, 131072 });
            this.textS1.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // textS2
            // 
            this.textS2.DecimalPlaces = 2;
            this.textS2.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.textS2.Location = new System.Drawing.Point(85, 29);
            this.textS2.Name = "textS2";
            this.textS2.Size = new System.Drawing.Size(49, 20);
            this.textS2.TabIndex = 19;
            this.textS2.TabStop = false;
            this.textS2.Value = new decimal(new int[] { 20, 0, 0, 131072 });
            this.textS2.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // textS3
            // 
            this.textS3.DecimalPlaces = 2;
            this.textS3.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.textS3.Location = new System.Drawing.Point(152, 29);
            this.textS3.Name = "textS3";
            this.textS3.Size = new System.Drawing.Size(49, 20);
            this.textS3.TabIndex = 20;
            this.textS3.TabStop = false;
            this.textS3.Value = new decimal(new int[] { 15, 0, 0, 131072 });
            this.textS3.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // textL1
            // 
            this.textL1.DecimalPlaces = 2;
            this.textL1.Enabled = false;
            this.textL1.Increment = new decimal(new int[] { 10, 0, 0, 131072 });
            this.textL1.Location = new System.Drawing.Point(247, 30);
            this.textL1.Name = "textL1";
            this.textL1.Size = new System.Drawing.Size(42, 20);
            this.textL1.TabIndex = 21;
            this.textL1.TabStop = false;
            this.textL1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.textL1.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // textL3
            // 
            this.textL3.DecimalPlaces = 2;
            this.textL3.Enabled = false;
            this.textL3.Increment = new decimal(new int[] { 10, 0, 0, 131072 });
            this.textL3.Location = new System.Drawing.Point(327, 31);
            this.textL3.Name = "textL3";
            this.textL3.Size = new System.Drawing.Size(44, 20);
            this.textL3.TabIndex = 22;
            this.textL3.TabStop = false;
            this.textL3.Value = new decimal(new int[] { 15, 0, 0, 65536 });
            this.textL3.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(302, 34);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 23;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(485, 33);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2.TabIndex = 28;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // textL3_
            // 
            this.textL3_.Location = new System.Drawing.Point(534, 32);
            this.textL3_.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.textL3_.Name = "textL3_";
            this.textL3_.Size = new System.Drawing.Size(33, 20);
            this.textL3_.TabIndex = 27;
            this.textL3_.TabStop = false;
            this.textL3_.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.textL3_.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // textL1_
            // 
            this.textL1_.Location = new System.Drawing.Point(438, 30);
            this.textL1_.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.textL1_.Name = "textL1_";
            this.textL1_.Size = new System.Drawing.Size(33, 20);
            this.textL1_.TabIndex = 26;
            this.textL1_.TabStop = false;
            this.textL1_.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.textL1_.ValueChanged += new System.EventHandler(this.Actualizar);
            // 
            // L3_
            // 
            this.L3_.AutoSize = true;
            this.L3_.Location = new System.Drawing.Point(527, 16);
            this.L3_.Name = "L3_";
            this.L3_.Size = new System.Drawing.Size(19, 13);
            this.L3_.TabIndex = 25;
            this.L3_.Text = "L3";
            // 
            // L1_
            // 
            this.L1_.AutoSize = true;
            this.L1_.Location = new System.Drawing.Point(431, 15);
            this.L1_.Name = "L1_";
            this.L1_.Size = new System.Drawing.Size(19, 13);
            this.L1_.TabIndex = 24;
            this.L1_.Text = "L1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(412, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "L1/";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(508, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "L1/";
            // 
            // Seccions_Specifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 437);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textL3_);
            this.Controls.Add(this.textL1_);
            this.Controls.Add(this.L3_);
            this.Controls.Add(this.L1_);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textL3);
            this.Controls.Add(this.textL1);
            this.Controls.Add(this.textS3);
            this.Controls.Add(this.textS2);
            this.Controls.Add(this.textS1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.canvas_detalles);
            this.Controls.Add(this.seccionNameBox);
            this.Controls.Add(this.L3);
            this.Controls.Add(this.L1);
            this.Controls.Add(this.S3);
            this.Controls.Add(this.S2);
            this.Controls.Add(this.S1);
            this.Controls.Add(this.rebarName);
            this.Controls.Add(this.canvas);
            this.Name = "Seccions_Specifications";
            this.Text = "Sections Specifications";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textS3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL3_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textL1_)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
