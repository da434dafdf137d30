using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace TalmeVel
{
    /// <summary>
    /// Start: the start form reads the model (Open_ETABS, or Open_ETABS2016 with the argument
    /// 2016); when it closes holding data, the sections window is shown and then the drawing is
    /// made with the parameters of parametros.json, whose bar lists take the model's bar sizes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Data data;
            if (args.Contains("2016"))
            {
                Open_ETABS2016 start = new Open_ETABS2016();
                start.ShowDialog();
                data = start.data;
            }
            else
            {
                Open_ETABS start = new Open_ETABS();
                start.ShowDialog();
                data = start.data;
            }
            if (data == null)
                return;
            UserParameters parameters = new UserParameters();
            if (File.Exists("parametros.json"))
                parameters = JsonConvert.DeserializeObject<UserParameters>(File.ReadAllText("parametros.json"));
            parameters.barraname.AddRange(data.rebardata.MyName);
            parameters.barraarea.AddRange(data.rebardata.Areas);
            parameters.barradiam.AddRange(data.rebardata.Diameters);
            new Seccions_Specifications { data = data, parameters = parameters }.ShowDialog();
            new CreateDrawing().Data(parameters, data);
        }
    }
}
