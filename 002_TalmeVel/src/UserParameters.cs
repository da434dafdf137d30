/*
 * Bundles the program's adjustable drawing and detailing figures for columns, beams and walls as
 * public fields with initial values. Each new instance starts from the same defaults, and any
 * caller can overwrite them directly. The bar figures are in metres and square metres, as
 * tiebeamdiam and tiebeamarea show. No field is checked or kept in step with another, so whoever
 * assigns them must keep the set consistent.
 */
using System;
using System.Collections.Generic;

namespace TalmeVel
{
    public class UserParameters
    {
        /// <summary>
        /// new Version(3, 0, 2018) gives Major 3, Minor 0 and Build 2018, leaving Revision at -1.
        /// </summary>
        public Version version = new Version(3, 0, 2018);
        // Grid Variables
        public double column_S0 = 0.1, column_S1 = 0.15, beam_S0 = 0.1, beam_S1 = 0.15 ;
        /// <summary>
        /// Both Ignore flags start false and both use_tie_spacing flags start true.
        /// </summary>
        public bool Column_Ignore_desing_results = false, Column_use_tie_spacing = true, Beam_use_tie_spacing = true, Beam_Ignore_desing_results = false;
        // Variables generales
        public double longRebar = 500000, longSolape = 0.5, pesoacero = 7.849, pesoconcreto = 2.4, beam_plan_space = 1, wall_plan_space = 4, wall_detail_space = 0.5;
        /// <summary>
        /// units is only a label here; changing it converts none of the numeric fields, which keep
        /// their values.
        /// </summary>
        public string units = "Mts";
        public DateTime jz = new DateTime(2018, 8, 30);

        // -----------------------------------para conbinar procesos de vigas ---------------------------------------------------
        public int seccionesBeam = 3;
        public double relacionbarras = 1.5;
        public double first_tie_beam = 0.05;
        public double space_betweenn_story = 8;
        public double  x_position_labels = 0.6;
        public double y_position_labels = 0.6;
        public double text_offset = 0.2;
        public double dimension_offset = 0.1;
        public double grid_offset = 1;
        public double grind_length_ = 1;
        public double space_between_Columns_and_Beam = 10;
        public double offset_story_name_ = 6;
        public double title_text_height = 1;
        public double section_text_height = 0.025;
        public double plant_text_height_ = 0.2;
        public double tie_hook = 0.0762;
        public double Space_Between_Columns = 5;

        // ----------------------------- para combinar procesos de columnas ------------------------------------------------------
        public double min_l0 = 0.46, max_tie_spaceing = 0.15, max_space_between_ties = 0.2; 
        public double column_left_box_offset = 0.2, column_right_box_offset = 0.1, column_up_box_offset = 0.2, column_down_box_offset = 0.4;
        public double space_between_story_and_column = 5; // grilla b
        public double Space_Between_Ties_Pices = 0.3;
        // parametros gráficos ( simbología )
        public double dimension_triangle_steel = 0.4, dimension_rectagle_concrete = 0.4;
        public bool column_View_tie_quantity = true;
        public bool column_View_tie_space = true; 
        public bool column_dimencion_leangth = true;
        public double hook_90 = 0.3, hook_45 = 0, offset_column = 0.3, offset_rebar_piece = 0.8;
        public double space_between_boxes = 7.5;

        /// <summary>
        /// max_spacing_ties (0.3) is a separate field from max_tie_spaceing (0.15) and
        /// max_space_between_ties (0.2) above; each keeps its own value, so changing one leaves the
        /// others as they were.
        /// </summary>
        public double max_spacing_ties = 0.3  ; // separación máxima entre traabas
        public double beam_text_1_height = 0.1;
        public double offset_beam_name = 0.1 ,offset_hook_text = 0.2, offset_dimensions = 0.1; 
        public double beam_left_box_offset = 0.2, beam_right_box_offset = 0.2, beam_up_box_offset = 0.2, beam_down_box_offset = 0.4;
        public bool beam_View_tie_quantity = true;
        public bool beam_View_tie_space = true, beam_dimencion_leangth = true;
        public double beam_cover = 0.04, beam_offset_section = 0.6;
        public double beam_maximun_height_without = 0.4 ;
        public double beam_maximun_width_without_hook = 0.5;
        public double beam_min_rebar_distace_from_column = 0.5 ;
        public double beam_grid_offset_beam = 0.2, beam_grid_length_beam = 0.1;
        public double beam_rebar_anchor_lenght = 0.3, beam_Adicional_rebar_offset = 0.0254;
        public double beam_text_2_height = 0.075;
        public double beam_Round_Bar_Lenght = 0.5;
        /// <summary>
        /// The three bar lists start empty; an index names the same bar in each list only if
        /// entries are added to all three together, since nothing here enforces equal length or
        /// order.
        /// </summary>
        public List<string> barraname = new List<string>(); //lista de varillas
        public List<double> barraarea = new List<double>(); //lista de varillas
        public List<double> barradiam = new List<double>(); //lista de varillas
        public string tiebeamname = "#3";//lista de estribos
        /// <summary>
        /// The #3 tie area in m², as barraarea holds the model's bar areas; the required shear
        /// steel it is divided by is in m² per metre.
        /// </summary>
        public double tiebeamarea = 0.000071;//lista de estribos
        /// <summary>
        /// Metres, so 0.00953 is a 9.53 mm bar, matching a tiebeamarea of 0.000071 m², or 71 mm²;
        /// the name, area and diameter are separate fields and do not update one another.
        /// </summary>
        public double tiebeamdiam = 0.00953;
        /// <summary>
        /// This bar set follows the same pattern: torcionNameRebar, tocionDiamRebar at 0.0127 m
        /// (12.7 mm) and torcionarearebar at 0.000129 m² (129 mm²) are independent fields.
        /// </summary>
        public string torcionNameRebar = "#4";
        public double tocionDiamRebar = 0.0127;
        public double torcionarearebar = 0.000129;


    }
}
