/*
 * Reads lines of the form number,photo-id into a list, and maps a photo id to its number as text,
 * falling back to the id itself.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace QuabeLor.Business.Images
{
    public class ImagemCodigoCSV
    {
        public ImagemCodigoCSV()
        {
        }

        public long Numero { get; set; }
        public String FotoID { get; set; }
    }


    public class ImagemCodigoCSVList : List<ImagemCodigoCSV>
    {
        public ImagemCodigoCSVList()
        {
        }

        /// <summary>
        /// A missing file adds nothing, and entries are appended without clearing earlier ones. A
        /// line is kept only when it has exactly two comma fields and the first parses as a long.
        /// For example, "12,A7" gives Numero 12 and FotoID "A7".
        /// </summary>
        public void GetByFicheiro(string filesync)
        {
            if (File.Exists(filesync))
            {
                var lines = File.ReadAllLines(filesync);
                long numero = 0; ;
                for (int i = 0; i < lines.Length; i++)
                {
                    numero = 0;
                    var st = lines[i].Split(',');
                    if (st.Length == 2 && long.TryParse(st[0], out numero))
                    {
                        ImagemCodigoCSV cod = new ImagemCodigoCSV();
                        cod.FotoID = st[1];
                        cod.Numero = numero;
                        this.Add(cod);
                    }
                }
            }
        }

        /// <summary>
        /// Matches FotoID exactly, including any spaces left after the comma, and returns the first
        /// match. An unmatched name is returned unchanged.
        /// </summary>
        public string GetNome(string Name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].FotoID == Name)
                    return this[i].Numero.ToString();
            }
            return Name;
        }
    }
}
