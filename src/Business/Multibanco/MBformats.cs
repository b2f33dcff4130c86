/*
 * Fixed-width text helpers for the Multibanco record lines. An instance is a read cursor over one
 * line: each GetNextRegisto call cuts the next slice of the given width and moves the position on,
 * so callers must read fields in layout order, and SetNext skips a width. The static members
 * format numbers and money into zero-padded fields and pad or cut a whole line. They also split a
 * 9-character file identifier into date and sequence, read that identifier from a file's first
 * line, sort file paths by it and take names out of paths.
 */
using System;
using System.Globalization;
using System.IO;

namespace QuabeLor.Business.Multibanco
{
    public class MBformats
    {
        /// <summary>
        /// Line being read. It is empty after the parameterless constructor, where any read wider
        /// than 0 throws.
        /// </summary>
        private string _frame = "";        
        /// <summary>
        /// Next character to read; it only grows, through each read or SetNext.
        /// </summary>
        private int _posicao = 0;

        public MBformats()
        {

        }

        public MBformats(string frame)
        {
            _frame = frame;
            _posicao = 0;
        }

        public static string Dinheiro(decimal valor, int tamanho)
        {
            string result = MioConv.ToStr(valor);
            // Drops the last character of MioConv's text, then removes '.' and ',' so no separator
            // appears in the field.
            result = result.Substring(0, result.Length - 1);
            result = result.Replace(".", "");
            result = result.Replace(",", "");

            // Too long keeps the leftmost characters; otherwise zeros are added on the left up to
            // tamanho.
            if (result.Length > tamanho)
                result = result.Substring(0, tamanho);
            else
                result = result.PadLeft(tamanho, '0');

            return result;
        }

        public static string Numeros(int valor, int tamanho)
        {
            // If the text is "42" and tamanho is 8, the result is "00000042"; "123456789" with 8
            // gives "12345678".
            string result = MioConv.ToStr(valor);

            if (result.Length > tamanho)
                result = result.Substring(0, tamanho);
            else
                result = result.PadLeft(tamanho, '0');

            return result;
        }

        public static string Numeros(long valor, int tamanho)
        {
            // Same cutting and zero padding as the int overload, for wider values.
            string result = MioConv.ToStr(valor);

            if (result.Length > tamanho)
                result = result.Substring(0, tamanho);
            else
                result = result.PadLeft(tamanho, '0');

            return result;
        }

        public static int GetIdFromProcessamento(string proc)
        {
            // Only a 9-character identifier is read: "YYYYMMDD3" gives 3, and any other length
            // gives 0.
            if (proc.Length != 9) return 0;

            return MioConv.ToInt(proc.Substring(8, 1));
        }

        public static DateTime GetDateFromProcessamento(string proc)
        {
            // Other lengths give a fixed fallback date. Characters 0-3, 4-5 and 6-7 are year,
            // month and day; values that form no valid date make the DateTime constructor throw.
            if (proc.Length != 9) return new DateTime(1970, 1, 1);

            return new DateTime(
                MioConv.ToInt(proc.Substring(0, 4)), 
                MioConv.ToInt(proc.Substring(4, 2)), 
                MioConv.ToInt(proc.Substring(6, 2)));
        }

        public static string FormatarFrame(string frame, int tamanho)
        {
            string result = frame;

            // Pads on the right with spaces, unlike the numeric fields, which pad on the left with
            // zeros.
            if (result.Length > tamanho)
                result = result.Substring(0, tamanho);
            else
                result = result.PadRight(tamanho, ' ');

            return result;
        }

        public void SetNext(int tamanho)
        {
            // Skips a field without reading it; GetFicheiroIDData uses this to jump to the
            // identifier.
            _posicao += tamanho;
        }

        public string GetNextRegistoStr(int tamanho)
        {
            // Substring throws if the slice runs past the end of the line, which is why
            // FromTextLine callers check the length first.
            string result = _frame.Substring(_posicao, tamanho);
            _posicao += tamanho;
            return result;
        }

        public int GetNextRegistoInt(int tamanho)
        {
            string result = _frame.Substring(_posicao, tamanho);
            _posicao += tamanho;
            return MioConv.ToInt(result);
        }

        public long GetNextRegistoLng(int tamanho)
        {
            string result = _frame.Substring(_posicao, tamanho);
            _posicao += tamanho;
            return MioConv.ToLong(result);
        }

        public decimal GetNextRegistoDec(int tamanho)
        {
            string result = _frame.Substring(_posicao, tamanho);
            _posicao += tamanho;
            // The field holds hundredths: if ToDecimal reads "123450" as 123450, the result is
            // 1234.50.
            return MioConv.ToDecimal(result) / 100;
        }

        public DateTime GetNextRegistoDate(int tamanho)
        {
            DateTime date;
            string result = _frame.Substring(_posicao, tamanho);
            _posicao += tamanho;

            // Only the exact 12-character yyyyMMddHHmm form parses; anything else gives a fixed
            // fallback date instead of an exception.
            if (DateTime.TryParseExact(result, "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            else
                return new DateTime(1900, 1, 1);
        }

        internal static string GetFicheiroIDData(string linha)
        {
            // Only a 100-character line whose first character is '0' is read. An empty string must
            // not reach here, since linha[0] would throw; GetSerial and GetDate check for that
            // first.
            if (linha[0] == '0')
            {
                if (linha.Length != 100) return "";

                MBformats frame = new MBformats(linha);

                // Skips 1+4+8+8 = 21 characters, the same widths the header parsers read before
                // IDFicheiro.
                frame.SetNext(21);

                return frame.GetNextRegistoStr(9);
            }

            return "";
        }

        public static int GetSerial(string ficheiro)
        {
            string result = "";
            string id = "";

            try
            {
                // Opens the file to read only its first line; any exception, such as a missing
                // file, ends in 0.
                using (TextReader tr = new StreamReader(ficheiro))
                {
                    result = tr.ReadLine();

                    if (!String.IsNullOrEmpty(result))
                    {
                        id = GetFicheiroIDData(result);

                        if (id.Length != 9) return 0;

                        // The sequence is the identifier's last character, so "YYYYMMDD3" gives 3.
                        return MioConv.ToInt(id.Substring(id.Length - 1));
                    }
                }
            }
            catch
            {
                return 0;
            }

            return 0;
        }

        public static string GetDate(string ficheiro)
        {
            string result = "";
            string id = "";

            try
            {
                // Same first-line read as GetSerial; any exception ends in "".
                using (TextReader tr = new StreamReader(ficheiro))
                {
                    result = tr.ReadLine();

                    if (!String.IsNullOrEmpty(result))
                    {
                        id = GetFicheiroIDData(result);

                        if (id.Length != 9) return "";

                        // Returns the first 8 characters, the date part, still as text.
                        return id.Substring(0, id.Length - 1);
                    }
                }
            }
            catch
            {
                return "";
            }

            return "";
        }

        /// <summary>
        /// Insertion sort of file paths by the date in each file's header, then by sequence within
        /// a date. Each comparison reopens both files through GetDate and GetSerial, so file reads
        /// grow with the square of the path count.
        /// </summary>
        public static string[] OrderByDataSerie(string[] dados)
        {
            bool inserted = false;
            string data = "";
            int serie = 0;
            string data2 = "";
            int serie2 = 0;

            string[] result = new string[0];
            // The result gets the input length, so an empty input gives an empty result and the
            // loop never runs.
            Array.Resize(ref result, dados.Length);

            for (int i = 0; i < dados.Length; i++)
            {
                if (i == 0)
                {
                    // The first path seeds the sorted part.
                    result[0] = dados[0];
                    continue;
                }

                inserted = false;

                data = GetDate(dados[i]);
                serie = GetSerial(dados[i]);

                // Scans the sorted part from the start and stops at the first slot where the new
                // path belongs.
                for (int j = 0; j < i && !inserted; j++)
                {
                    data2 = GetDate(result[j]);
                    serie2 = GetSerial(result[j]);

                    if (data2 == data)
                    {
                        // Same date: the path goes before the first entry with a higher sequence,
                        // and equal sequences keep input order. With A (date D, sequence 2) then B
                        // (date D, sequence 1), B takes slot 0 and A moves to 1.
                        if (serie < serie2)
                        {
                            // Shifts entries j to i-1 one place right to free slot j; slot i is
                            // not yet filled, so nothing is overwritten.
                            for (int k = i; k > j; k--)
                                result[k] = result[k - 1];

                            result[j] = dados[i];

                            inserted = true;
                        }
                    }
                    else if (data.Length == 8 && data2.Length == 8 && new DateTime(
                            MioConv.ToInt(data.Substring(0, 4)),
                            MioConv.ToInt(data.Substring(4, 2)),
                            MioConv.ToInt(data.Substring(6, 2))) < new DateTime(
                            MioConv.ToInt(data2.Substring(0, 4)),
                            MioConv.ToInt(data2.Substring(4, 2)),
                            MioConv.ToInt(data2.Substring(6, 2))))
                    {
                        // Reached when the dates differ, both are 8 characters, and the new path's
                        // date is earlier, so it takes slot j. A path whose date could not be read
                        // never wins this branch.
                        for (int k = i; k > j; k--)
                            result[k] = result[k - 1];

                        result[j] = dados[i];

                        inserted = true;
                    }
                }

                // The scan stops at the first insert; a file that was not placed goes at the
                // end of the built part.
                if (!inserted) result[i] = dados[i];
            }
            
            return result;
        }

        /// <summary>
        /// Takes the name between the last '\\' (or '/') and the following '$' (or '.') when it is exactly 9
        /// characters; otherwise returns "".
        /// </summary>
        internal static string GetIDFicheiro(string ficheiro)
        {
            int end = 0;
            int start = 0;
            char target;

            if (ficheiro.IndexOf("$") != -1) // aceita $ correctos
            {
                target = '$';
            }
            else
            {
                target = '.';
            }
            // Scanning from the end, end moves to every target seen before the last separator is
            // reached, so it stops at the first target after that separator. "dir\\ABCDEFGHI.txt"
            // gives start 3 and end 13.
            for (int i = ficheiro.Length - 1; i >= 0; i--)
            {
                if (ficheiro[i] == target)
                    end = i;
                else if (ficheiro[i] == '\\' || ficheiro[i] == '/')
                {
                    start = i;
                    break;
                }
            }

            // 13 - 1 - 3 = 9 characters lie between them, so "ABCDEFGHI" is returned. With no
            // separator, start stays 0 and the character at index 0 is skipped.
            if (end > start && end - 1 - start == 9)
            {
                return ficheiro.Substring(start + 1, end - start - 1);
            }
            else return "";
        }

        /// <summary>
        /// Returns the text after the last '\\' (or '/'). A path with no separator, or one only at index 0,
        /// gives "".
        /// </summary>
        public static string GetNomeFicheiro(string ficheiro)
        {
            int start = 0;

            // Scans from the end, so the last separator is found first.
            for (int i = ficheiro.Length - 1; i >= 0; i--)
            {
                if (ficheiro[i] == '\\' || ficheiro[i] == '/')
                {
                    start = i;
                    break;
                }
            }

            if (start > 0)
            {
                return ficheiro.Substring(start + 1);
            }

            return "";
        }
    }
}
