/*
 * Provides a Windows Forms dialog for editing drawing and detailing settings for general layout,
 * columns and beams, and persists them to "parametros.json" in the working directory. The
 * constructor builds the controls, then fills them from the file if it exists, or saves the
 * designer defaults to create it. If the file cannot be loaded, the constructor deletes it, sets
 * restore and closes the form as soon as it loads. Save copies every control into the shared
 * UserParameters object, updates its jz date from two network reads, and rewrites the file whether
 * or not those reads succeed. Accept, Cancel and Default close the form and leave restore set for
 * the caller to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace TalmeVel
{
    /// <summary>
    /// Parameter editor form whose public restore and parameters fields hold its result after it
    /// closes.
    /// </summary>
    public class Options : Form
    {
        private Label label3;
        private GroupBox groupBox1;
        private NumericUpDown first_tie_beam;
        private Button Accept;
        private NumericUpDown section_text_height;
        private NumericUpDown title_text_height;
        private NumericUpDown grind_length_;
        private Label label10;
        private NumericUpDown dimension_offset;
        private NumericUpDown offset_story_name_;
        private Label label7;
        private Label label4;
        private NumericUpDown space_between_Columns_and_Beam;
        private NumericUpDown grind_length;
        private NumericUpDown text_offset;
        private Label label8;
        private Label label5;
        private NumericUpDown grid_offset;
        private NumericUpDown y_position_labels;
        private Label label9;
        private Label label6;
        private NumericUpDown x_position_labels;
        private Label label2;
        private NumericUpDown space_betweenn_story;
        private Label label1;
        private Label label17;
        private Label label15;
        private Label label14;
        private NumericUpDown plant_text_height_;
        private GroupBox groupBox2;
        private Label label11;
        private NumericUpDown max_space_between_ties;
        private NumericUpDown dimension_rectagle_concrete;
        private NumericUpDown dimension_triangle_steel;
        private NumericUpDown space_between_story_and_column;
        private NumericUpDown column_left_box_offset;
        private NumericUpDown column_down_box_offset;
        private Label label16;
        private NumericUpDown column_right_box_offset;
        private NumericUpDown column_up_box_offset;
        private NumericUpDown max_tie_spaceing;
        private Label label19;
        private NumericUpDown numericUpDown13;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private NumericUpDown min_l0;
        private Label label26;
        private GroupBox groupBox3;
        private NumericUpDown beam_down_box_offset;
        private Label label37;
        private NumericUpDown beam_up_box_offset;
        private Label label35;
        private NumericUpDown beam_right_box_offset;
        private Label label36;
        private NumericUpDown beam_left_box_offset;
        private Label label32;
        private NumericUpDown offset_dimensions;
        private Label label34;
        private NumericUpDown offset_hook_text;
        private Label label29;
        private NumericUpDown offset_beam_name;
        private Label label30;
        private NumericUpDown beam_text_1_height;
        private Label label31;
        private NumericUpDown max_spacing_ties;
        private Label label18;
        private NumericUpDown space_between_boxes;
        private Label label27;
        private NumericUpDown offset_rebar_piece;
        private Label label28;
        private NumericUpDown offset_column;
        private Label label13;
        private NumericUpDown hook_45;
        private Label label12;
        private NumericUpDown numericUpDown10;
        private NumericUpDown hook_90;
        private Label label33;
        private GroupBox groupBox4;
        private Label label48;
        private NumericUpDown Beam_text_2_height;
        private Label Adicional_rebar_offset;
        private NumericUpDown Adicional_rebar_offset_;
        private Label label46;
        private NumericUpDown rebar_anchor_lenght;
        private Label label45;
        private NumericUpDown grid_length_beam;
        private Label label44;
        private NumericUpDown grid_offset_beam;
        private Label label43;
        private NumericUpDown min_rebar_distace_from_column;
        private Label label42;
        private NumericUpDown maximun_width_without_hook;
        private Label label41;
        private NumericUpDown maximun_height_without;
        private Label label40;
        private NumericUpDown offset_section;
        private Label label39;
        private NumericUpDown cover;
        private NumericUpDown numericUpDown11;
        private Button button1;
        private Button button2;
        private Label label38;
        private NumericUpDown Space_Between_Ties_Pices;
        private Label label47;
        private NumericUpDown Round_Bar_Lenght;
        private CheckBox colunmViewTieSpace;
        private CheckBox colunmViewTieQuantity;
        private CheckBox colunmViewDimensionLength;
        private CheckBox beamViewDimensionLength;
        private CheckBox beamViewTieSpace;
        private CheckBox beamViewTieQuantity;
        private NumericUpDown Space_Between_Columns_;
        private Label label;
        /// <summary>
        /// Supplies the archivobox address that Save reads a date from.
        /// </summary>
        public Security security = new Security();
        /// <summary>
        /// Set true when the settings file was deleted, either because loading failed or because
        /// Default was pressed. Set false by Save and Cancel, so a caller can check it after the
        /// dialog closes.
        /// </summary>
        public bool restore = false;
        /// <summary>
        /// Holds the values loaded from or written to the settings file. Save overwrites every
        /// field it maps from the controls, and in every path it either sets jz or leaves it
        /// unchanged.
        /// </summary>
        public UserParameters parameters = new UserParameters();
        /// <summary>
        /// Stays null unless something assigns it, so Dispose only disposes it when set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
      

        /// <summary>
        /// Controls must exist before any loaded value is written to them, so InitializeComponent
        /// runs before the file is touched.
        /// </summary>
        public Options()
        {
            InitializeComponent();

            // Relative path, so the file is resolved against the current working directory, not
            // the executable's folder.
            if (File.Exists("parametros.json"))
            {
                try
                {
                    // The whole file is read as one JSON string and the reader is closed before
                    // deserializing.
                    StreamReader F = new StreamReader("parametros.json");
                    String objeto = F.ReadToEnd();
                    F.Close();
                    // Read with Newtonsoft, while Save writes with JavaScriptSerializer; both
                    // produce and accept plain JSON object text. A file containing only "null"
                    // yields a null object, and the next line then throws into the catch.
                    parameters = Newtonsoft.Json.JsonConvert.DeserializeObject<UserParameters>(objeto);
                    // Each double is cast to decimal before assignment. A NaN or out-of-range
                    // double makes the cast throw, and a value outside the control's
                    // Minimum–Maximum makes the Value setter throw. Any such throw skips the
                    // remaining assignments, so controls already set keep the loaded values.
                    first_tie_beam.Value = (decimal)parameters.first_tie_beam;
                    space_betweenn_story.Value = (decimal)parameters.space_betweenn_story;
                    x_position_labels.Value = (decimal)parameters.x_position_labels;
                    y_position_labels.Value = (decimal)parameters.y_position_labels;
                    text_offset.Value = (decimal)parameters.text_offset;
                    dimension_offset.Value = (decimal)parameters.dimension_offset;
                    grid_offset.Value = (decimal)parameters.grid_offset;
                    grind_length_.Value = (decimal)parameters.grind_length_;
                    space_between_Columns_and_Beam.Value = (decimal)parameters.space_between_Columns_and_Beam;
                    offset_story_name_.Value = (decimal)parameters.offset_story_name_;
                    title_text_height.Value = (decimal)parameters.title_text_height;
                    section_text_height.Value = (decimal)parameters.section_text_height;
                    plant_text_height_.Value = (decimal)parameters.plant_text_height_;
                    Space_Between_Columns_.Value = (decimal)parameters.Space_Between_Columns;
                    min_l0.Value = (decimal)parameters.min_l0;
                    max_tie_spaceing.Value = (decimal)parameters.max_tie_spaceing;
                    max_space_between_ties.Value = (decimal)parameters.max_space_between_ties;
                    column_left_box_offset.Value = (decimal)parameters.column_left_box_offset;
                    column_right_box_offset.Value = (decimal)parameters.column_right_box_offset;
                    column_up_box_offset.Value = (decimal)parameters.column_up_box_offset;
                    column_down_box_offset.Value = (decimal)parameters.column_down_box_offset;
                    space_between_story_and_column.Value = (decimal)parameters.space_between_story_and_column;
                    Space_Between_Ties_Pices.Value = (decimal)parameters.Space_Between_Ties_Pices;
                    dimension_triangle_steel.Value = (decimal)parameters.dimension_triangle_steel;
                    dimension_rectagle_concrete.Value = (decimal)parameters.dimension_rectagle_concrete;
                    // Check boxes take the booleans directly, with no conversion.
                    colunmViewTieQuantity.Checked = parameters.column_View_tie_quantity;
                    colunmViewTieSpace.Checked = parameters.column_View_tie_space;
                    colunmViewDimensionLength.Checked = parameters.column_dimencion_leangth;
                    hook_90.Value = (decimal)parameters.hook_90;
                    hook_45.Value = (decimal)parameters.hook_45;
                    offset_column.Value = (decimal)parameters.offset_column;
                    offset_rebar_piece.Value = (decimal)parameters.offset_rebar_piece;
                    space_between_boxes.Value = (decimal)parameters.space_between_boxes;
                    max_spacing_ties.Value = (decimal)parameters.max_spacing_ties;
                    beam_text_1_height.Value = (decimal)parameters.beam_text_1_height;
                    offset_beam_name.Value = (decimal)parameters.offset_beam_name;
                    offset_hook_text.Value = (decimal)parameters.offset_hook_text;
                    offset_dimensions.Value = (decimal)parameters.offset_dimensions;
                    beam_left_box_offset.Value = (decimal)parameters.beam_left_box_offset;
                    beam_right_box_offset.Value = (decimal)parameters.beam_right_box_offset;
                    beam_up_box_offset.Value = (decimal)parameters.beam_up_box_offset;
                    beam_down_box_offset.Value = (decimal)parameters.beam_down_box_offset;
                    beamViewTieQuantity.Checked = parameters.beam_View_tie_quantity;
                    beamViewTieSpace.Checked = parameters.beam_View_tie_space;
                    beamViewDimensionLength.Checked = parameters.beam_dimencion_leangth;
                    cover.Value = (decimal)parameters.beam_cover;
                    offset_section.Value = (decimal)parameters.beam_offset_section;
                    maximun_height_without.Value = (decimal)parameters.beam_maximun_height_without;
                    maximun_width_without_hook.Value = (decimal)parameters.beam_maximun_width_without_hook;
                    min_rebar_distace_from_column.Value = (decimal)parameters.beam_min_rebar_distace_from_column;
                    grid_offset_beam.Value = (decimal)parameters.beam_grid_offset_beam;
                    grid_length_beam.Value = (decimal)parameters.beam_grid_length_beam;
                    rebar_anchor_lenght.Value = (decimal)parameters.beam_rebar_anchor_lenght;
                    Adicional_rebar_offset_.Value = (decimal)parameters.beam_Adicional_rebar_offset;
                    Beam_text_2_height.Value = (decimal)parameters.beam_text_2_height;
                    Round_Bar_Lenght.Value = (decimal)parameters.beam_Round_Bar_Lenght;
                }
                catch
                {
                    // Any failure in reading, parsing or assigning lands here. The file is removed
                    // and restore is set. The form then closes from its Load event, so showing it
                    // returns at once without displaying it.
                    restore = true;
                    File.Delete("parametros.json");
                    this.Load += (s, e) => this.Close();


                }
            }
            else
            {
                // With no file, the designer defaults are saved, which creates the file. Because
                // this runs inside the constructor, a network failure shows its warning before the
                // form is ever displayed.
                Save();
            }
        }



        /// <summary>
        /// The form is hidden before Save, because Save can block on network calls and may show a
        /// message box.
        /// </summary>
        private void Accept_Click(object sender, EventArgs e)
        {
            this.Hide();
            Save();
            this.Close();


        }

        /// <summary>
        /// Wired to Load by InitializeComponent but empty; the closing handler added in the
        /// constructor's catch is a separate Load subscriber.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancel: the file and parameters keep what was loaded, and any edits left in the controls
        /// are discarded.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            restore = false;
            this.Close();
        }

        /// <summary>
        /// File.Delete does not throw when the file is already missing. The next Options instance
        /// then finds no file and writes the designer defaults.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
          
            File.Delete("parametros.json");
            restore = true;
            this.Close();
        }

        /// <summary>
        /// Copies every mapped control into parameters, then refreshes jz and writes the file. The
        /// file is written on both the success path and the failure path.
        /// </summary>
        public void Save()
        {
        
            parameters.first_tie_beam = (double)first_tie_beam.Value;
            parameters.space_betweenn_story = (double)space_betweenn_story.Value;
            parameters.x_position_labels = (double)x_position_labels.Value;
            parameters.y_position_labels = (double)y_position_labels.Value;
            parameters.text_offset = (double)text_offset.Value;
            parameters.dimension_offset = (double)dimension_offset.Value;
            parameters.grid_offset = (double)grid_offset.Value;
            parameters.grind_length_ = (double)grind_length_.Value;
            parameters.space_between_Columns_and_Beam = (double)space_between_Columns_and_Beam.Value;
            parameters.offset_story_name_ = (double)offset_story_name_.Value;
            parameters.title_text_height = (double)title_text_height.Value;
            parameters.section_text_height = (double)section_text_height.Value;
            parameters.plant_text_height_ = (double)plant_text_height_.Value;
            parameters.Space_Between_Columns = (double)Space_Between_Columns_.Value;
            parameters.min_l0 = (double)min_l0.Value;
            parameters.max_tie_spaceing = (double)max_tie_spaceing.Value;
            parameters.max_space_between_ties = (double)max_space_between_ties.Value;
            parameters.column_left_box_offset = (double)column_left_box_offset.Value;
            parameters.column_right_box_offset = (double)column_right_box_offset.Value;
            parameters.column_up_box_offset = (double)column_up_box_offset.Value;
            parameters.column_down_box_offset = (double)column_down_box_offset.Value;
            parameters.space_between_story_and_column = (double)space_between_story_and_column.Value;
            parameters.Space_Between_Ties_Pices = (double)Space_Between_Ties_Pices.Value;
            parameters.dimension_triangle_steel = (double)dimension_triangle_steel.Value;
            parameters.dimension_rectagle_concrete = (double)dimension_rectagle_concrete.Value;
            parameters.column_View_tie_quantity = colunmViewTieQuantity.Checked;
            parameters.column_View_tie_space = colunmViewTieSpace.Checked;
            parameters.column_dimencion_leangth = colunmViewDimensionLength.Checked;
            parameters.hook_90 = (double)hook_90.Value;
            parameters.hook_45 = (double)hook_45.Value;
            parameters.offset_column = (double)offset_column.Value;
            parameters.offset_rebar_piece = (double)offset_rebar_piece.Value;
            parameters.space_between_boxes = (double)space_between_boxes.Value;
            parameters.max_spacing_ties = (double)max_spacing_ties.Value;
            parameters.beam_text_1_height = (double)beam_text_1_height.Value;
            parameters.offset_beam_name = (double)offset_beam_name.Value;
            parameters.offset_hook_text = (double)offset_hook_text.Value;
            parameters.offset_dimensions = (double)offset_dimensions.Value;
            parameters.beam_left_box_offset = (double)beam_left_box_offset.Value;
            parameters.beam_right_box_offset = (double)beam_right_box_offset.Value;
            parameters.beam_up_box_offset = (double)beam_up_box_offset.Value;
            parameters.beam_down_box_offset = (double)beam_down_box_offset.Value;
            parameters.beam_View_tie_quantity = beamViewTieQuantity.Checked;
            parameters.beam_View_tie_space = beamViewTieSpace.Checked;
            parameters.beam_dimencion_leangth = beamViewDimensionLength.Checked;
            parameters.beam_cover = (double)cover.Value;
            parameters.beam_offset_section = (double)offset_section.Value;
            parameters.beam_maximun_height_without = (double)maximun_height_without.Value;
            parameters.beam_maximun_width_without_hook = (double)maximun_width_without_hook.Value;
            parameters.beam_min_rebar_distace_from_column = (double)min_rebar_distace_from_column.Value;
            parameters.beam_grid_offset_beam = (double)grid_offset_beam.Value;
            parameters.beam_grid_length_beam = (double)grid_length_beam.Value;
            parameters.beam_rebar_anchor_lenght = (double)rebar_anchor_lenght.Value;
            parameters.beam_Adicional_rebar_offset = (double)Adicional_rebar_offset_.Value;
            parameters.beam_text_2_height = (double)Beam_text_2_height.Value;
            parameters.beam_Round_Bar_Lenght = (double)Round_Bar_Lenght.Value;


            // Cleared here, so a successful Save called after a failed load or Default no longer
            // reports a restore.
            restore = false;
            // Starts as the local clock and is replaced by the server time only if the first
            // request succeeds. The catch compares whichever value it holds at the point of
            // failure.
            DateTime offlineTime = DateTime.Now;
            try
            {
                // Only the HTTP Date response header is used, as a time source that does not
                // depend on the local clock; the response body is ignored.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.microsoft.com");
                WebResponse response = request.GetResponse();
                string[] todaysDates = response.Headers.GetValues("Date");
                offlineTime = Convert.ToDateTime(todaysDates[0]);

                // The text at the security.archivobox address is parsed as a date into jz. A
                // missing or unparsable text throws into the catch, leaving jz at its previous
                // value.
                WebClient client = new WebClient();
                Stream stream = client.OpenRead(security.archivobox);
                StreamReader reader = new StreamReader(stream);
                String content = reader.ReadToEnd();
                parameters.jz = DateTime.Parse(content);
                // Example: if the server time is later than the fetched date, jz becomes
                // DateTime.MinValue. If it is the same or earlier, the fetched date is kept.
                if (offlineTime > parameters.jz)
                {
                    parameters.jz = DateTime.MinValue;

                }

                // Overwrites the whole file with the serialized parameters, including jz.
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var objeto = serializer.Serialize(parameters);
                System.IO.File.WriteAllText("parametros.json", objeto);

            }
            catch
            {
                // Reached on any failure in the block above, including a failed file write there.
                // The same comparison runs against whatever jz now holds, and the write is
                // retried. If this write fails, the exception escapes Save.
                System.Windows.Forms.MessageBox.Show("Please connect your computer to internet for update ZENLELIX-Detailing program data.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (offlineTime > parameters.jz)
                {
                    parameters.jz = DateTime.MinValue;

                }
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var objeto = serializer.Serialize(parameters);
                System.IO.File.WriteAllText("parametros.json", objeto);
            }
        }

        /// <summary>
        /// Disposes the components container, if one was assigned, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the General, Columna and Viga group boxes, a fourth untitled group box, and the
        /// Accept, Cancel and Default buttons. It also sets each control's designer default, which
        /// Save writes when no file exists. No Minimum or Maximum is set, so each NumericUpDown
        /// keeps the library range of 0 to 100. The decimal arrays use the standard decimal bit
        /// layout, where bits 16–23 of the last int are the scale. For example, {5,0,0,131072} has
        /// scale 2 and means 0.05, and {25,0,0,196608} has scale 3 and means 0.025.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.plant_text_height_ = new System.Windows.Forms.NumericUpDown();
            this.section_text_height = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.title_text_height = new System.Windows.Forms.NumericUpDown();
            this.x_position_labels = new System.Windows.Forms.NumericUpDown();
            this.offset_story_name_ = new System.Windows.Forms.NumericUpDown();
            this.space_between_Columns_and_Beam = new System.Windows.Forms.NumericUpDown();
            this.grind_length_ = new System.Windows.Forms.NumericUpDown();
            this.y_position_labels = new System.Windows.Forms.NumericUpDown();
            this.grid_offset = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.text_offset = new System.Windows.Forms.NumericUpDown();
            this.dimension_offset = new System.Windows.Forms.NumericUpDown();
            this.space_betweenn_story = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grind_length = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.first_tie_beam = new System.Windows.Forms.NumericUpDown();
            this.Accept = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.colunmViewDimensionLength = new System.Windows.Forms.CheckBox();
            this.colunmViewTieSpace = new System.Windows.Forms.CheckBox();
            this.colunmViewTieQuantity = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.Space_Between_Ties_Pices = new System.Windows.Forms.NumericUpDown();
            this.max_space_between_ties = new System.Windows.Forms.NumericUpDown();
            this.dimension_rectagle_concrete = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.dimension_triangle_steel = new System.Windows.Forms.NumericUpDown();
            this.space_between_story_and_column = new System.Windows.Forms.NumericUpDown();
            this.column_left_box_offset = new System.Windows.Forms.NumericUpDown();
            this.column_down_box_offset = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.column_right_box_offset = new System.Windows.Forms.NumericUpDown();
            this.column_up_box_offset = new System.Windows.Forms.NumericUpDown();
            this.max_tie_spaceing = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDown13 = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.min_l0 = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.beam_down_box_offset = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.beam_up_box_offset = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.beam_right_box_offset = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.beam_left_box_offset = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.offset_dimensions = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.offset_hook_text = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.offset_beam_name = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.beam_text_1_height = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.max_spacing_ties = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.space_between_boxes = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.offset_rebar_piece = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.offset_column = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.hook_45 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.hook_90 = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.beamViewDimensionLength = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.beamViewTieSpace = new System.Windows.Forms.CheckBox();
            this.beamViewTieQuantity = new System.Windows.Forms.CheckBox();
            this.Round_Bar_Lenght = new System.Windows.Forms.NumericUpDown();
            this.min_rebar_distace_from_column = new System.Windows.Forms.NumericUpDown();
            this.label48 = new System.Windows.Forms.Label();
            this.Beam_text_2_height = new System.Windows.Forms.NumericUpDown();
            this.Adicional_rebar_offset = new System.Windows.Forms.Label();
            this.Adicional_rebar_offset_ = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.rebar_anchor_lenght = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.grid_length_beam = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.grid_offset_beam = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.maximun_width_without_hook = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.maximun_height_without = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.offset_section = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.cover = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown11 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.Space_Between_Columns_ = new System.Windows.Forms.NumericUpDown();
            this.label = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plant_text_height_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_text_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title_text_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.x_position_labels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_story_name_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_between_Columns_and_Beam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grind_length_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.y_position_labels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimension_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_betweenn_story)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grind_length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.first_tie_beam)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Space_Between_Ties_Pices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.max_space_between_ties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimension_rectagle_concrete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimension_triangle_steel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_between_story_and_column)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_left_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_down_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_right_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_up_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.max_tie_spaceing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.min_l0)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beam_down_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_up_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_right_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_left_box_offset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_dimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_hook_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_beam_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_text_1_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.max_spacing_ties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_between_boxes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_rebar_piece)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_column)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hook_45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hook_90)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Round_Bar_Lenght)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.min_rebar_distace_from_column)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Beam_text_2_height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adicional_rebar_offset_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rebar_anchor_lenght)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_length_beam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_offset_beam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximun_width_without_hook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximun_height_without)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_section)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Space_Between_Columns_)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "First Tie Beam";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox1.Controls.Add(this.Space_Between_Columns_);
            this.groupBox1.Controls.Add(this.label);
            this.groupBox1.Controls.Add(this.plant_text_height_);
            this.groupBox1.Controls.Add(this.section_text_height);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.title_text_height);
            this.groupBox1.Controls.Add(this.x_position_labels);
            this.groupBox1.Controls.Add(this.offset_story_name_);
            this.groupBox1.Controls.Add(this.space_between_Columns_and_Beam);
            this.groupBox1.Controls.Add(this.grind_length_);
            this.groupBox1.Controls.Add(this.y_position_labels);
            this.groupBox1.Controls.Add(this.grid_offset);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.text_offset);
            this.groupBox1.Controls.Add(this.dimension_offset);
            this.groupBox1.Controls.Add(this.space_betweenn_story);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.grind_length);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.first_tie_beam);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 407);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General";
            // 
            // plant_text_height_
            // 
            this.plant_text_height_.DecimalPlaces = 2;
            this.plant_text_height_.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.plant_text_height_.Location = new System.Drawing.Point(137, 343);
            this.plant_text_height_.Name = "plant_text_height_";
            this.plant_text_height_.Size = new System.Drawing.Size(68, 20);
            this.plant_text_height_.TabIndex = 13;
            this.plant_text_height_.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // section_text_height
            // 
            this.section_text_height.DecimalPlaces = 4;
            this.section_text_height.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.section_text_height.Location = new System.Drawing.Point(137, 317);
            this.section_text_height.Name = "section_text_height";
            this.section_text_height.Size = new System.Drawing.Size(68, 20);
            this.section_text_height.TabIndex = 12;
            this.section_text_height.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 345);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 13);
            this.label17.TabIndex = 46;
            this.label17.Text = "Plant Text Height";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 319);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 13);
            this.label15.TabIndex = 42;
            this.label15.Text = "Section Text Height";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 293);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(85, 13);
            this.label14.TabIndex = 40;
            this.label14.Text = "Title Text Height";
            // 
            // title_text_height
            // 
            this.title_text_height.DecimalPlaces = 2;
            this.title_text_height.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.title_text_height.Location = new System.Drawing.Point(137, 291);
            this.title_text_height.Name = "title_text_height";
            this.title_text_height.Size = new System.Drawing.Size(68, 20);
            this.title_text_height.TabIndex = 11;
            this.title_text_height.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // x_position_labels
            // 
            this.x_position_labels.DecimalPlaces = 2;
            this.x_position_labels.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.x_position_labels.Location = new System.Drawing.Point(137, 78);
            this.x_position_labels.Name = "x_position_labels";
            this.x_position_labels.Size = new System.Drawing.Size(68, 20);
            this.x_position_labels.TabIndex = 3;
            this.x_position_labels.Value = new decimal(new int[] {
            60,
            0,
            0,
            131072});
            // 
            // offset_story_name_
            // 
            this.offset_story_name_.DecimalPlaces = 2;
            this.offset_story_name_.Location = new System.Drawing.Point(137, 265);
            this.offset_story_name_.Name = "offset_story_name_";
            this.offset_story_name_.Size = new System.Drawing.Size(68, 20);
            this.offset_story_name_.TabIndex = 10;
            this.offset_story_name_.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // space_between_Columns_and_Beam
            // 
            this.space_between_Columns_and_Beam.DecimalPlaces = 2;
            this.space_between_Columns_and_Beam.Location = new System.Drawing.Point(137, 240);
            this.space_between_Columns_and_Beam.Name = "space_between_Columns_and_Beam";
            this.space_between_Columns_and_Beam.Size = new System.Drawing.Size(68, 20);
            this.space_between_Columns_and_Beam.TabIndex = 9;
            this.space_between_Columns_and_Beam.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // grind_length_
            // 
            this.grind_length_.DecimalPlaces = 2;
            this.grind_length_.Increment = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.grind_length_.Location = new System.Drawing.Point(137, 208);
            this.grind_length_.Name = "grind_length_";
            this.grind_length_.Size = new System.Drawing.Size(68, 20);
            this.grind_length_.TabIndex = 8;
            this.grind_length_.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // y_position_labels
            // 
            this.y_position_labels.DecimalPlaces = 2;
            this.y_position_labels.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.y_position_labels.Location = new System.Drawing.Point(137, 104);
            this.y_position_labels.Name = "y_position_labels";
            this.y_position_labels.Size = new System.Drawing.Size(68, 20);
            this.y_position_labels.TabIndex = 4;
            this.y_position_labels.Value = new decimal(new int[] {
            60,
            0,
            0,
            131072});
            // 
            // grid_offset
            // 
            this.grid_offset.DecimalPlaces = 2;
            this.grid_offset.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.grid_offset.Location = new System.Drawing.Point(137, 182);
            this.grid_offset.Name = "grid_offset";
            this.grid_offset.Size = new System.Drawing.Size(68, 20);
            this.grid_offset.TabIndex = 7;
            this.grid_offset.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 267);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 44;
            this.label10.Text = "Offset Story Name";
            // 
            // text_offset
            // 
            this.text_offset.DecimalPlaces = 2;
            this.text_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.text_offset.Location = new System.Drawing.Point(137, 130);
            this.text_offset.Name = "text_offset";
            this.text_offset.Size = new System.Drawing.Size(68, 20);
            this.text_offset.TabIndex = 5;
            this.text_offset.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // dimension_offset
            // 
            this.dimension_offset.DecimalPlaces = 2;
            this.dimension_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.dimension_offset.Location = new System.Drawing.Point(137, 156);
            this.dimension_offset.Name = "dimension_offset";
            this.dimension_offset.Size = new System.Drawing.Size(68, 20);
            this.dimension_offset.TabIndex = 6;
            this.dimension_offset.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            // 
            // space_betweenn_story
            // 
            this.space_betweenn_story.DecimalPlaces = 2;
            this.space_betweenn_story.Location = new System.Drawing.Point(137, 52);
            this.space_betweenn_story.Name = "space_betweenn_story";
            this.space_betweenn_story.Size = new System.Drawing.Size(68, 20);
            this.space_betweenn_story.TabIndex = 2;
            this.space_betweenn_story.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 234);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 26);
            this.label7.TabIndex = 44;
            this.label7.Text = "Space Between \r\nColumns and Beam";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Dimension Offset";
            // 
            // grind_length
            // 
            this.grind_length.Location = new System.Drawing.Point(642, 163);
            this.grind_length.Name = "grind_length";
            this.grind_length.Size = new System.Drawing.Size(68, 20);
            this.grind_length.TabIndex = 43;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 42;
            this.label8.Text = "Grind Length";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Text Offset";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "Grid Offset";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Y Position Labels";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "X Position Labels";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Space Betweenn Story";
            // 
            // first_tie_beam
            // 
            this.first_tie_beam.DecimalPlaces = 2;
            this.first_tie_beam.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.first_tie_beam.Location = new System.Drawing.Point(137, 25);
            this.first_tie_beam.Name = "first_tie_beam";
            this.first_tie_beam.Size = new System.Drawing.Size(68, 20);
            this.first_tie_beam.TabIndex = 1;
            this.first_tie_beam.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            // 
            // Accept
            // 
            this.Accept.Location = new System.Drawing.Point(726, 425);
            this.Accept.Name = "Accept";
            this.Accept.Size = new System.Drawing.Size(97, 36);
            this.Accept.TabIndex = 35;
            this.Accept.Text = "Accept";
            this.Accept.UseVisualStyleBackColor = true;
            this.Accept.Click += new System.EventHandler(this.Accept_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox2.Controls.Add(this.colunmViewDimensionLength);
            this.groupBox2.Controls.Add(this.colunmViewTieSpace);
            this.groupBox2.Controls.Add(this.colunmViewTieQuantity);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.Space_Between_Ties_Pices);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.max_space_between_ties);
            this.groupBox2.Controls.Add(this.dimension_rectagle_concrete);
            this.groupBox2.Controls.Add(this.dimension_triangle_steel);
            this.groupBox2.Controls.Add(this.space_between_story_and_column);
            this.groupBox2.Controls.Add(this.column_left_box_offset);
            this.groupBox2.Controls.Add(this.column_down_box_offset);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.column_right_box_offset);
            this.groupBox2.Controls.Add(this.column_up_box_offset);
            this.groupBox2.Controls.Add(this.max_tie_spaceing);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.numericUpDown13);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.min_l0);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Location = new System.Drawing.Point(242, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 407);
            this.groupBox2.TabIndex = 49;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Columna";
            // 
            // colunmViewDimensionLength
            // 
            this.colunmViewDimensionLength.AutoSize = true;
            this.colunmViewDimensionLength.Checked = true;
            this.colunmViewDimensionLength.CheckState = System.Windows.Forms.CheckState.Checked;
            this.colunmViewDimensionLength.Location = new System.Drawing.Point(10, 365);
            this.colunmViewDimensionLength.Name = "colunmViewDimensionLength";
            this.colunmViewDimensionLength.Size = new System.Drawing.Size(137, 17);
            this.colunmViewDimensionLength.TabIndex = 51;
            this.colunmViewDimensionLength.Text = "View Dimension Length";
            this.colunmViewDimensionLength.UseVisualStyleBackColor = true;
            // 
            // colunmViewTieSpace
            // 
            this.colunmViewTieSpace.AutoSize = true;
            this.colunmViewTieSpace.Checked = true;
            this.colunmViewTieSpace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.colunmViewTieSpace.Location = new System.Drawing.Point(10, 345);
            this.colunmViewTieSpace.Name = "colunmViewTieSpace";
            this.colunmViewTieSpace.Size = new System.Drawing.Size(104, 17);
            this.colunmViewTieSpace.TabIndex = 50;
            this.colunmViewTieSpace.Text = "View Tie  Space";
            this.colunmViewTieSpace.UseVisualStyleBackColor = true;
            // 
            // colunmViewTieQuantity
            // 
            this.colunmViewTieQuantity.AutoSize = true;
            this.colunmViewTieQuantity.Checked = true;
            this.colunmViewTieQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.colunmViewTieQuantity.Location = new System.Drawing.Point(10, 325);
            this.colunmViewTieQuantity.Name = "colunmViewTieQuantity";
            this.colunmViewTieQuantity.Size = new System.Drawing.Size(109, 17);
            this.colunmViewTieQuantity.TabIndex = 49;
            this.colunmViewTieQuantity.Text = "View Tie Quantity";
            this.colunmViewTieQuantity.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(7, 244);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(135, 13);
            this.label38.TabIndex = 48;
            this.label38.Text = "Space Between Ties Pices";
            // 
            // Space_Between_Ties_Pices
            // 
            this.Space_Between_Ties_Pices.DecimalPlaces = 2;
            this.Space_Between_Ties_Pices.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Space_Between_Ties_Pices.Location = new System.Drawing.Point(154, 239);
            this.Space_Between_Ties_Pices.Name = "Space_Between_Ties_Pices";
            this.Space_Between_Ties_Pices.Size = new System.Drawing.Size(68, 20);
            this.Space_Between_Ties_Pices.TabIndex = 47;
            this.Space_Between_Ties_Pices.Value = new decimal(new int[] {
            30,
            0,
            0,
            131072});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 268);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 13);
            this.label11.TabIndex = 46;
            this.label11.Text = "Dimension Triangle Steel";
            // 
            // max_space_between_ties
            // 
            this.max_space_between_ties.DecimalPlaces = 2;
            this.max_space_between_ties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.max_space_between_ties.Location = new System.Drawing.Point(153, 78);
            this.max_space_between_ties.Name = "max_space_between_ties";
            this.max_space_between_ties.Size = new System.Drawing.Size(68, 20);
            this.max_space_between_ties.TabIndex = 16;
            this.max_space_between_ties.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // dimension_rectagle_concrete
            // 
            this.dimension_rectagle_concrete.DecimalPlaces = 2;
            this.dimension_rectagle_concrete.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.dimension_rectagle_concrete.Location = new System.Drawing.Point(153, 290);
            this.dimension_rectagle_concrete.Name = "dimension_rectagle_concrete";
            this.dimension_rectagle_concrete.Size = new System.Drawing.Size(68, 20);
            this.dimension_rectagle_concrete.TabIndex = 23;
            this.dimension_rectagle_concrete.Value = new decimal(new int[] {
            40,
            0,
            0,
            131072});
            // 
            // dimension_triangle_steel
            // 
            this.dimension_triangle_steel.DecimalPlaces = 2;
            this.dimension_triangle_steel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.dimension_triangle_steel.Location = new System.Drawing.Point(153, 263);
            this.dimension_triangle_steel.Name = "dimension_triangle_steel";
            this.dimension_triangle_steel.Size = new System.Drawing.Size(68, 20);
            this.dimension_triangle_steel.TabIndex = 22;
            this.dimension_triangle_steel.Value = new decimal(new int[] {
            40,
            0,
            0,
            131072});
            // 
            // space_between_story_and_column
            // 
            this.space_between_story_and_column.DecimalPlaces = 2;
            this.space_between_story_and_column.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.space_between_story_and_column.Location = new System.Drawing.Point(153, 208);
            this.space_between_story_and_column.Name = "space_between_story_and_column";
            this.space_between_story_and_column.Size = new System.Drawing.Size(68, 20);
            this.space_between_story_and_column.TabIndex = 21;
            this.space_between_story_and_column.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // column_left_box_offset
            // 
            this.column_left_box_offset.DecimalPlaces = 2;
            this.column_left_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.column_left_box_offset.Location = new System.Drawing.Point(153, 104);
            this.column_left_box_offset.Name = "column_left_box_offset";
            this.column_left_box_offset.Size = new System.Drawing.Size(68, 20);
            this.column_left_box_offset.TabIndex = 17;
            this.column_left_box_offset.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // column_down_box_offset
            // 
            this.column_down_box_offset.DecimalPlaces = 2;
            this.column_down_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.column_down_box_offset.Location = new System.Drawing.Point(153, 182);
            this.column_down_box_offset.Name = "column_down_box_offset";
            this.column_down_box_offset.Size = new System.Drawing.Size(68, 20);
            this.column_down_box_offset.TabIndex = 20;
            this.column_down_box_offset.Value = new decimal(new int[] {
            40,
            0,
            0,
            131072});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 288);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(108, 26);
            this.label16.TabIndex = 44;
            this.label16.Text = "Dimension Rectangle\r\nConcrete";
            // 
            // column_right_box_offset
            // 
            this.column_right_box_offset.DecimalPlaces = 2;
            this.column_right_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.column_right_box_offset.Location = new System.Drawing.Point(153, 130);
            this.column_right_box_offset.Name = "column_right_box_offset";
            this.column_right_box_offset.Size = new System.Drawing.Size(68, 20);
            this.column_right_box_offset.TabIndex = 18;
            this.column_right_box_offset.Value = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            // 
            // column_up_box_offset
            // 
            this.column_up_box_offset.DecimalPlaces = 2;
            this.column_up_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.column_up_box_offset.Location = new System.Drawing.Point(153, 156);
            this.column_up_box_offset.Name = "column_up_box_offset";
            this.column_up_box_offset.Size = new System.Drawing.Size(68, 20);
            this.column_up_box_offset.TabIndex = 19;
            this.column_up_box_offset.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // max_tie_spaceing
            // 
            this.max_tie_spaceing.DecimalPlaces = 2;
            this.max_tie_spaceing.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.max_tie_spaceing.Location = new System.Drawing.Point(153, 52);
            this.max_tie_spaceing.Name = "max_tie_spaceing";
            this.max_tie_spaceing.Size = new System.Drawing.Size(68, 20);
            this.max_tie_spaceing.TabIndex = 15;
            this.max_tie_spaceing.Value = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 158);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 13);
            this.label19.TabIndex = 44;
            this.label19.Text = "Up Box Offset";
            // 
            // numericUpDown13
            // 
            this.numericUpDown13.Location = new System.Drawing.Point(642, 163);
            this.numericUpDown13.Name = "numericUpDown13";
            this.numericUpDown13.Size = new System.Drawing.Size(68, 20);
            this.numericUpDown13.TabIndex = 43;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 210);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 26);
            this.label20.TabIndex = 42;
            this.label20.Text = "Space Between\r\nStory and Column";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 132);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(84, 13);
            this.label21.TabIndex = 42;
            this.label21.Text = "Right Box Offset";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 184);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(87, 13);
            this.label22.TabIndex = 40;
            this.label22.Text = "Down Box Offset";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 106);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 13);
            this.label23.TabIndex = 40;
            this.label23.Text = "Left Box Offset";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 80);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(132, 13);
            this.label24.TabIndex = 38;
            this.label24.Text = "Max. Space Between Ties";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 54);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 13);
            this.label25.TabIndex = 36;
            this.label25.Text = "Max. Tie Spacing";
            // 
            // min_l0
            // 
            this.min_l0.DecimalPlaces = 2;
            this.min_l0.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.min_l0.Location = new System.Drawing.Point(153, 25);
            this.min_l0.Name = "min_l0";
            this.min_l0.Size = new System.Drawing.Size(68, 20);
            this.min_l0.TabIndex = 14;
            this.min_l0.Value = new decimal(new int[] {
            46,
            0,
            0,
            131072});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 27);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(39, 13);
            this.label26.TabIndex = 6;
            this.label26.Text = "Min.L0";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox3.Controls.Add(this.beam_down_box_offset);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.beam_up_box_offset);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.beam_right_box_offset);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.beam_left_box_offset);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.offset_dimensions);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.offset_hook_text);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.offset_beam_name);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.beam_text_1_height);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.max_spacing_ties);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.space_between_boxes);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.offset_rebar_piece);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.offset_column);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.hook_45);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.numericUpDown10);
            this.groupBox3.Controls.Add(this.hook_90);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Location = new System.Drawing.Point(491, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(215, 407);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Viga";
            // 
            // beam_down_box_offset
            // 
            this.beam_down_box_offset.DecimalPlaces = 2;
            this.beam_down_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.beam_down_box_offset.Location = new System.Drawing.Point(136, 367);
            this.beam_down_box_offset.Name = "beam_down_box_offset";
            this.beam_down_box_offset.Size = new System.Drawing.Size(68, 20);
            this.beam_down_box_offset.TabIndex = 37;
            this.beam_down_box_offset.Value = new decimal(new int[] {
            40,
            0,
            0,
            131072});
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 369);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(87, 13);
            this.label37.TabIndex = 68;
            this.label37.Text = "Down Box Offset";
            // 
            // beam_up_box_offset
            // 
            this.beam_up_box_offset.DecimalPlaces = 2;
            this.beam_up_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.beam_up_box_offset.Location = new System.Drawing.Point(136, 341);
            this.beam_up_box_offset.Name = "beam_up_box_offset";
            this.beam_up_box_offset.Size = new System.Drawing.Size(68, 20);
            this.beam_up_box_offset.TabIndex = 36;
            this.beam_up_box_offset.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 343);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(73, 13);
            this.label35.TabIndex = 66;
            this.label35.Text = "Up Box Offset";
            // 
            // beam_right_box_offset
            // 
            this.beam_right_box_offset.DecimalPlaces = 2;
            this.beam_right_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.beam_right_box_offset.Location = new System.Drawing.Point(136, 315);
            this.beam_right_box_offset.Name = "beam_right_box_offset";
            this.beam_right_box_offset.Size = new System.Drawing.Size(68, 20);
            this.beam_right_box_offset.TabIndex = 35;
            this.beam_right_box_offset.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 317);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(84, 13);
            this.label36.TabIndex = 64;
            this.label36.Text = "Right Box Offset";
            // 
            // beam_left_box_offset
            // 
            this.beam_left_box_offset.DecimalPlaces = 2;
            this.beam_left_box_offset.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.beam_left_box_offset.Location = new System.Drawing.Point(136, 289);
            this.beam_left_box_offset.Name = "beam_left_box_offset";
            this.beam_left_box_offset.Size = new System.Drawing.Size(68, 20);
            this.beam_left_box_offset.TabIndex = 34;
            this.beam_left_box_offset.Value = new decimal(new int[] {
            30,
            0,
            0,
            131072});
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 291);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 13);
            this.label32.TabIndex = 62;
            this.label32.Text = "Left Box Offset";
            // 
            // offset_dimensions
            // 
            this.offset_dimensions.DecimalPlaces = 2;
            this.offset_dimensions.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.offset_dimensions.Location = new System.Drawing.Point(136, 263);
            this.offset_dimensions.Name = "offset_dimensions";
            this.offset_dimensions.Size = new System.Drawing.Size(68, 20);
            this.offset_dimensions.TabIndex = 33;
            this.offset_dimensions.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 265);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(92, 13);
            this.label34.TabIndex = 60;
            this.label34.Text = "Offset Dimensions";
            // 
            // offset_hook_text
            // 
            this.offset_hook_text.DecimalPlaces = 2;
            this.offset_hook_text.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.offset_hook_text.Location = new System.Drawing.Point(136, 237);
            this.offset_hook_text.Name = "offset_hook_text";
            this.offset_hook_text.Size = new System.Drawing.Size(68, 20);
            this.offset_hook_text.TabIndex = 32;
            this.offset_hook_text.Value = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 239);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(88, 13);
            this.label29.TabIndex = 58;
            this.label29.Text = "Offset Hook Text";
            // 
            // offset_beam_name
            // 
            this.offset_beam_name.DecimalPlaces = 2;
            this.offset_beam_name.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.offset_beam_name.Location = new System.Drawing.Point(136, 211);
            this.offset_beam_name.Name = "offset_beam_name";
            this.offset_beam_name.Size = new System.Drawing.Size(68, 20);
            this.offset_beam_name.TabIndex = 31;
            this.offset_beam_name.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 213);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 13);
            this.label30.TabIndex = 56;
            this.label30.Text = "Offset Beam Name";
            // 
            // beam_text_1_height
            // 
            this.beam_text_1_height.DecimalPlaces = 2;
            this.beam_text_1_height.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.beam_text_1_height.Location = new System.Drawing.Point(136, 184);
            this.beam_text_1_height.Name = "beam_text_1_height";
            this.beam_text_1_height.Size = new System.Drawing.Size(68, 20);
            this.beam_text_1_height.TabIndex = 30;
            this.beam_text_1_height.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 186);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(101, 13);
            this.label31.TabIndex = 54;
            this.label31.Text = "Beam Text 1 Height";
            // 
            // max_spacing_ties
            // 
            this.max_spacing_ties.DecimalPlaces = 2;
            this.max_spacing_ties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.max_spacing_ties.Location = new System.Drawing.Point(136, 157);
            this.max_spacing_ties.Name = "max_spacing_ties";
            this.max_spacing_ties.Size = new System.Drawing.Size(68, 20);
            this.max_spacing_ties.TabIndex = 29;
            this.max_spacing_ties.Value = new decimal(new int[] {
            30,
            0,
            0,
            131072});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 159);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 13);
            this.label18.TabIndex = 52;
            this.label18.Text = "Max. Spacing Ties";
            // 
            // space_between_boxes
            // 
            this.space_between_boxes.DecimalPlaces = 2;
            this.space_between_boxes.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.space_between_boxes.Location = new System.Drawing.Point(136, 131);
            this.space_between_boxes.Name = "space_between_boxes";
            this.space_between_boxes.Size = new System.Drawing.Size(68, 20);
            this.space_between_boxes.TabIndex = 28;
            this.space_between_boxes.Value = new decimal(new int[] {
            750,
            0,
            0,
            131072});
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 133);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(115, 13);
            this.label27.TabIndex = 50;
            this.label27.Text = "Space Between Boxes";
            // 
            // offset_rebar_piece
            // 
            this.offset_rebar_piece.DecimalPlaces = 2;
            this.offset_rebar_piece.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.offset_rebar_piece.Location = new System.Drawing.Point(136, 104);
            this.offset_rebar_piece.Name = "offset_rebar_piece";
            this.offset_rebar_piece.Size = new System.Drawing.Size(68, 20);
            this.offset_rebar_piece.TabIndex = 27;
            this.offset_rebar_piece.Value = new decimal(new int[] {
            80,
            0,
            0,
            131072});
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 106);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(97, 13);
            this.label28.TabIndex = 48;
            this.label28.Text = "Offset Rebar Piece";
            // 
            // offset_column
            // 
            this.offset_column.DecimalPlaces = 2;
            this.offset_column.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.offset_column.Location = new System.Drawing.Point(136, 78);
            this.offset_column.Name = "offset_column";
            this.offset_column.Size = new System.Drawing.Size(68, 20);
            this.offset_column.TabIndex = 26;
            this.offset_column.Value = new decimal(new int[] {
            30,
            0,
            0,
            131072});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 13);
            this.label13.TabIndex = 46;
            this.label13.Text = "Offset Column";
            // 
            // hook_45
            // 
            this.hook_45.DecimalPlaces = 2;
            this.hook_45.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.hook_45.Location = new System.Drawing.Point(136, 52);
            this.hook_45.Name = "hook_45";
            this.hook_45.Size = new System.Drawing.Size(68, 20);
            this.hook_45.TabIndex = 25;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 44;
            this.label12.Text = "45 Hook";
            // 
            // numericUpDown10
            // 
            this.numericUpDown10.Location = new System.Drawing.Point(642, 163);
            this.numericUpDown10.Name = "numericUpDown10";
            this.numericUpDown10.Size = new System.Drawing.Size(68, 20);
            this.numericUpDown10.TabIndex = 43;
            // 
            // hook_90
            // 
            this.hook_90.DecimalPlaces = 2;
            this.hook_90.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.hook_90.Location = new System.Drawing.Point(136, 25);
            this.hook_90.Name = "hook_90";
            this.hook_90.Size = new System.Drawing.Size(68, 20);
            this.hook_90.TabIndex = 24;
            this.hook_90.Value = new decimal(new int[] {
            30,
            0,
            0,
            131072});
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 27);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(48, 13);
            this.label33.TabIndex = 6;
            this.label33.Text = "90 Hook";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox4.Controls.Add(this.beamViewDimensionLength);
            this.groupBox4.Controls.Add(this.label47);
            this.groupBox4.Controls.Add(this.beamViewTieSpace);
            this.groupBox4.Controls.Add(this.beamViewTieQuantity);
            this.groupBox4.Controls.Add(this.Round_Bar_Lenght);
            this.groupBox4.Controls.Add(this.min_rebar_distace_from_column);
            this.groupBox4.Controls.Add(this.label48);
            this.groupBox4.Controls.Add(this.Beam_text_2_height);
            this.groupBox4.Controls.Add(this.Adicional_rebar_offset);
            this.groupBox4.Controls.Add(this.Adicional_rebar_offset_);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Controls.Add(this.rebar_anchor_lenght);
            this.groupBox4.Controls.Add(this.label45);
            this.groupBox4.Controls.Add(this.grid_length_beam);
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.grid_offset_beam);
            this.groupBox4.Controls.Add(this.label43);
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.maximun_width_without_hook);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.maximun_height_without);
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.offset_section);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.cover);
            this.groupBox4.Controls.Add(this.numericUpDown11);
            this.groupBox4.Location = new System.Drawing.Point(728, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(208, 407);
            this.groupBox4.TabIndex = 50;
            this.groupBox4.TabStop = false;
            // 
            // beamViewDimensionLength
            // 
            this.beamViewDimensionLength.AutoSize = true;
            this.beamViewDimensionLength.Checked = true;
            this.beamViewDimensionLength.CheckState = System.Windows.Forms.CheckState.Checked;
            this.beamViewDimensionLength.Location = new System.Drawing.Point(9, 385);
            this.beamViewDimensionLength.Name = "beamViewDimensionLength";
            this.beamViewDimensionLength.Size = new System.Drawing.Size(137, 17);
            this.beamViewDimensionLength.TabIndex = 54;
            this.beamViewDimensionLength.Text = "View Dimension Length";
            this.beamViewDimensionLength.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 324);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(99, 13);
            this.label47.TabIndex = 71;
            this.label47.Text = "Round Bars Lenght";
            // 
            // beamViewTieSpace
            // 
            this.beamViewTieSpace.AutoSize = true;
            this.beamViewTieSpace.Checked = true;
            this.beamViewTieSpace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.beamViewTieSpace.Location = new System.Drawing.Point(9, 365);
            this.beamViewTieSpace.Name = "beamViewTieSpace";
            this.beamViewTieSpace.Size = new System.Drawing.Size(101, 17);
            this.beamViewTieSpace.TabIndex = 53;
            this.beamViewTieSpace.Text = "View Tie Space";
            this.beamViewTieSpace.UseVisualStyleBackColor = true;
            // 
            // beamViewTieQuantity
            // 
            this.beamViewTieQuantity.AutoSize = true;
            this.beamViewTieQuantity.Checked = true;
            this.beamViewTieQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.beamViewTieQuantity.Location = new System.Drawing.Point(9, 345);
            this.beamViewTieQuantity.Name = "beamViewTieQuantity";
            this.beamViewTieQuantity.Size = new System.Drawing.Size(112, 17);
            this.beamViewTieQuantity.TabIndex = 52;
            this.beamViewTieQuantity.Text = "View Tie  Quantity";
            this.beamViewTieQuantity.UseVisualStyleBackColor = true;
            // 
            // Round_Bar_Lenght
            // 
            this.Round_Bar_Lenght.DecimalPlaces = 2;
            this.Round_Bar_Lenght.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.Round_Bar_Lenght.Location = new System.Drawing.Point(131, 322);
            this.Round_Bar_Lenght.Name = "Round_Bar_Lenght";
            this.Round_Bar_Lenght.Size = new System.Drawing.Size(70, 20);
            this.Round_Bar_Lenght.TabIndex = 70;
            this.Round_Bar_Lenght.Value = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            // 
            // min_rebar_distace_from_column
            // 
            this.min_rebar_distace_from_column.DecimalPlaces = 2;
            this.min_rebar_distace_from_column.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.min_rebar_distace_from_column.Location = new System.Drawing.Point(129, 155);
            this.min_rebar_distace_from_column.Name = "min_rebar_distace_from_column";
            this.min_rebar_distace_from_column.Size = new System.Drawing.Size(70, 20);
            this.min_rebar_distace_from_column.TabIndex = 42;
            this.min_rebar_distace_from_column.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 300);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(101, 13);
            this.label48.TabIndex = 69;
            this.label48.Text = "Beam Text 2 Height";
            // 
            // Beam_text_2_height
            // 
            this.Beam_text_2_height.DecimalPlaces = 4;
            this.Beam_text_2_height.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Beam_text_2_height.Location = new System.Drawing.Point(131, 298);
            this.Beam_text_2_height.Name = "Beam_text_2_height";
            this.Beam_text_2_height.Size = new System.Drawing.Size(70, 20);
            this.Beam_text_2_height.TabIndex = 47;
            this.Beam_text_2_height.Value = new decimal(new int[] {
            75,
            0,
            0,
            196608});
            // 
            // Adicional_rebar_offset
            // 
            this.Adicional_rebar_offset.AutoSize = true;
            this.Adicional_rebar_offset.Location = new System.Drawing.Point(8, 274);
            this.Adicional_rebar_offset.Name = "Adicional_rebar_offset";
            this.Adicional_rebar_offset.Size = new System.Drawing.Size(113, 13);
            this.Adicional_rebar_offset.TabIndex = 67;
            this.Adicional_rebar_offset.Text = "Adicional Rebar Offset";
            // 
            // Adicional_rebar_offset_
            // 
            this.Adicional_rebar_offset_.DecimalPlaces = 4;
            this.Adicional_rebar_offset_.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Adicional_rebar_offset_.Location = new System.Drawing.Point(131, 272);
            this.Adicional_rebar_offset_.Name = "Adicional_rebar_offset_";
            this.Adicional_rebar_offset_.Size = new System.Drawing.Size(70, 20);
            this.Adicional_rebar_offset_.TabIndex = 46;
            this.Adicional_rebar_offset_.Value = new decimal(new int[] {
            254,
            0,
            0,
            262144});
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 248);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(109, 13);
            this.label46.TabIndex = 65;
            this.label46.Text = "Rebar Anchor Lenght";
            // 
            // rebar_anchor_lenght
            // 
            this.rebar_anchor_lenght.DecimalPlaces = 2;
            this.rebar_anchor_lenght.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.rebar_anchor_lenght.Location = new System.Drawing.Point(131, 246);
            this.rebar_anchor_lenght.Name = "rebar_anchor_lenght";
            this.rebar_anchor_lenght.Size = new System.Drawing.Size(70, 20);
            this.rebar_anchor_lenght.TabIndex = 45;
            this.rebar_anchor_lenght.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 222);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(92, 13);
            this.label45.TabIndex = 63;
            this.label45.Text = "Grid Length Beam";
            // 
            // grid_length_beam
            // 
            this.grid_length_beam.DecimalPlaces = 2;
            this.grid_length_beam.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.grid_length_beam.Location = new System.Drawing.Point(131, 220);
            this.grid_length_beam.Name = "grid_length_beam";
            this.grid_length_beam.Size = new System.Drawing.Size(70, 20);
            this.grid_length_beam.TabIndex = 44;
            this.grid_length_beam.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 196);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(87, 13);
            this.label44.TabIndex = 61;
            this.label44.Text = "Grid Offset Beam";
            // 
            // grid_offset_beam
            // 
            this.grid_offset_beam.DecimalPlaces = 2;
            this.grid_offset_beam.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.grid_offset_beam.Location = new System.Drawing.Point(131, 194);
            this.grid_offset_beam.Name = "grid_offset_beam";
            this.grid_offset_beam.Size = new System.Drawing.Size(70, 20);
            this.grid_offset_beam.TabIndex = 43;
            this.grid_offset_beam.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 157);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(104, 26);
            this.label43.TabIndex = 59;
            this.label43.Text = "Min. Rebar Distance\r\nFrom Column";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 119);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(120, 26);
            this.label42.TabIndex = 57;
            this.label42.Text = "Maximun Width Without\r\nHook";
            // 
            // maximun_width_without_hook
            // 
            this.maximun_width_without_hook.DecimalPlaces = 2;
            this.maximun_width_without_hook.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.maximun_width_without_hook.Location = new System.Drawing.Point(129, 117);
            this.maximun_width_without_hook.Name = "maximun_width_without_hook";
            this.maximun_width_without_hook.Size = new System.Drawing.Size(70, 20);
            this.maximun_width_without_hook.TabIndex = 41;
            this.maximun_width_without_hook.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 79);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(123, 26);
            this.label41.TabIndex = 55;
            this.label41.Text = "Maximun Height Without\r\nTorsion Rebar";
            // 
            // maximun_height_without
            // 
            this.maximun_height_without.DecimalPlaces = 2;
            this.maximun_height_without.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.maximun_height_without.Location = new System.Drawing.Point(129, 77);
            this.maximun_height_without.Name = "maximun_height_without";
            this.maximun_height_without.Size = new System.Drawing.Size(70, 20);
            this.maximun_height_without.TabIndex = 40;
            this.maximun_height_without.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 53);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(74, 13);
            this.label40.TabIndex = 53;
            this.label40.Text = "Offset Section";
            // 
            // offset_section
            // 
            this.offset_section.DecimalPlaces = 2;
            this.offset_section.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.offset_section.Location = new System.Drawing.Point(129, 51);
            this.offset_section.Name = "offset_section";
            this.offset_section.Size = new System.Drawing.Size(70, 20);
            this.offset_section.TabIndex = 39;
            this.offset_section.Value = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 27);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(35, 13);
            this.label39.TabIndex = 51;
            this.label39.Text = "Cover";
            // 
            // cover
            // 
            this.cover.DecimalPlaces = 2;
            this.cover.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.cover.Location = new System.Drawing.Point(129, 25);
            this.cover.Name = "cover";
            this.cover.Size = new System.Drawing.Size(70, 20);
            this.cover.TabIndex = 38;
            this.cover.Value = new decimal(new int[] {
            4,
            0,
            0,
            131072});
            // 
            // numericUpDown11
            // 
            this.numericUpDown11.Location = new System.Drawing.Point(642, 163);
            this.numericUpDown11.Name = "numericUpDown11";
            this.numericUpDown11.Size = new System.Drawing.Size(68, 20);
            this.numericUpDown11.TabIndex = 43;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(839, 425);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 36);
            this.button1.TabIndex = 51;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(12, 425);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(211, 36);
            this.button2.TabIndex = 52;
            this.button2.Text = "Default";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Space_Between_Columns_
            // 
            this.Space_Between_Columns_.DecimalPlaces = 2;
            this.Space_Between_Columns_.Location = new System.Drawing.Point(137, 368);
            this.Space_Between_Columns_.Name = "Space_Between_Columns_";
            this.Space_Between_Columns_.Size = new System.Drawing.Size(68, 20);
            this.Space_Between_Columns_.TabIndex = 47;
            this.Space_Between_Columns_.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(8, 370);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(126, 13);
            this.label.TabIndex = 48;
            this.label.Text = "Space Between Columns";
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 469);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Accept);
            this.Controls.Add(this.groupBox1);
            this.Name = "Options";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plant_text_height_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_text_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title_text_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.x_position_labels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_story_name_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_between_Columns_and_Beam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grind_length_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.y_position_labels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.text_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimension_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_betweenn_story)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grind_length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.first_tie_beam)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Space_Between_Ties_Pices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.max_space_between_ties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimension_rectagle_concrete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimension_triangle_steel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_between_story_and_column)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_left_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_down_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_right_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.column_up_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.max_tie_spaceing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.min_l0)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beam_down_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_up_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_right_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_left_box_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_dimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_hook_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_beam_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beam_text_1_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.max_spacing_ties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.space_between_boxes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_rebar_piece)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_column)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hook_45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hook_90)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Round_Bar_Lenght)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.min_rebar_distace_from_column)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Beam_text_2_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adicional_rebar_offset_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rebar_anchor_lenght)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_length_beam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_offset_beam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximun_width_without_hook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximun_height_without)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offset_section)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Space_Between_Columns_)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
