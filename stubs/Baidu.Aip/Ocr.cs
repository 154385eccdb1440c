// Stand-in for the OCR client Baidu.Aip.Ocr.Ocr, whose cloud service cannot be reached from here.
// It recognises the image's text on this machine with tesseract (-l chi_sim+eng) and answers in the
// service's JSON shape: {"words_result_num": n, "words_result": [{"words": line}, ...]}.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Baidu.Aip.Ocr
{
    public class Ocr
    {
        public Ocr(string apiKey, string secretKey)
        {
        }

        /// <summary>识别超时，毫秒；本地识别不用它。</summary>
        public int Timeout { get; set; }

        public JObject GeneralBasic(byte[] image, Dictionary<string, object> options = null)
        {
            return Recognize(image);
        }

        public JObject AccurateBasic(byte[] image, Dictionary<string, object> options = null)
        {
            return Recognize(image);
        }

        public JObject WebImage(byte[] image, Dictionary<string, object> options = null)
        {
            return Recognize(image);
        }

        private JObject Recognize(byte[] image)
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, image);
                string output = ExternalProgram.Run("tesseract", "\"" + path + "\" stdout -l chi_sim+eng");
                var words = new JArray();
                foreach (string line in output.Split('\n'))
                {
                    string text = line.Trim();
                    if (text.Length > 0)
                    {
                        words.Add(new JObject(new JProperty("words", text)));
                    }
                }
                return new JObject(new JProperty("words_result_num", words.Count), new JProperty("words_result", words));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
