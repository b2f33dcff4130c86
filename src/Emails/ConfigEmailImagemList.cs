/*
 * Lists image rows for email configurations. It loads all of them, or those of one configuration,
 * and converts the loaded images into PNG attachments for EmailSend.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace QuabeLor.Emails {
    public class ConfigEmailImagemList : tblConfigEmailImagemList<ConfigEmailImagem> {
        public ConfigEmailImagemList(Sige3Database db)
            : base(db) {
        }
        protected override ConfigEmailImagem CreateItem(Sige3Database database) {
            return new ConfigEmailImagem(database);
        }

        public static ConfigEmailImagemList GetAll() {
            ConfigEmailImagemList retList = new ConfigEmailImagemList(Sige3AppBase.Database);
            retList.SelectAll();
            return retList;
        }

        internal static ConfigEmailImagemList GetByEmailID(long id) {
            ConfigEmailImagemList retList = new ConfigEmailImagemList(Sige3AppBase.Database);
            retList.SelectRowByConfigEmail(id);
            return retList;
        }

        /// <summary>
        /// Each image is first written to disk by GetCaminhoImagem and then attached as image/png.
        /// A failed write yields an empty path, and that empty path is still passed to SetAnexo.
        /// </summary>
        internal List<Anexos> GetAsAnexos() {
            List<Anexos> list = new List<Anexos>();
            Anexos anexo;
            for(int i = 0 ; i < Count ; i++) {
                anexo = Anexos.SetAnexo(this[i].GetCaminhoImagem(), "image/png");
                list.Add(anexo);
            }
            return list;
        }
    }
}
