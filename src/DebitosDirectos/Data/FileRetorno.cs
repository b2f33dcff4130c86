/*
 * Reads a text file line by line and sorts the lines by their first character into one header, a
 * list of data lines and one trailer.
 */
using System.Collections.Generic;
using System.IO;

namespace QuabeLor.DebitosDirectos.Data
{
    public class FileRetorno
    {
        string _caminho;
        string _Header;
        string _Trailer;
        List<string> _Dados;
        public FileRetorno(string caminho)
        {
            _caminho = caminho;
            _Dados = new List<string>();
        }

        /// <summary>
        /// Returns false on any exception instead of throwing. Lines read before the failure stay
        /// in the data list, and calling Read again appends to it.
        /// </summary>
        public bool Read()
        {
            try
            {
                string linha;
                using (TextReader reader = new StreamReader(_caminho))
                {
                    // Reading stops at the first empty line as well as at end of file, so any
                    // lines after a blank line are ignored.
                    do
                    {
                        linha = reader.ReadLine();
                        if (!string.IsNullOrEmpty(linha))
                        {
                            // A later line of the same kind replaces an earlier header or trailer;
                            // lines that start with any other character are skipped.
                            if (linha[0] == '1')
                            {
                                _Header = linha;
                                continue;
                            }
                            if (linha[0] == '2')
                            {
                                _Dados.Add(linha);

                                continue;
                            }
                            if (linha[0] == '8')
                            {
                                _Trailer = linha;
                                continue;
                            }
                        }
                    }
                    while (!string.IsNullOrEmpty(linha));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string Header { get { return _Header; } }
        public string Trailer { get { return _Trailer; } }

        /// <summary>
        /// Returns a new array on each call.
        /// </summary>
        public string[] Dados { get { return _Dados.ToArray(); } }
    }
}
