/*
 * Holds allergen data for a product and renders it as one readable line. Each of the fourteen
 * numeric fields Cat1 to Cat14 is read as an AlergenicoTipos value, and GetAlergenicos, reached
 * through the Alergenicos property, turns the recognised ones into numbered labels joined by
 * commas. It uses the same numbering as the static Legenda key. Validation is a stub: the only
 * error code is none, Error starts at none and nothing here changes it, so NoError is true and
 * ErrorMsg is empty. The list class creates ProdutoAlergenico items and loads rows.
 */
using System;
using System.Linq;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Refeicoes;

namespace QuabeLor.Business.Familias
{
    public class ProdutoAlergenico : tblProdutoAlergenicos
    {
        public ProdutoAlergenico(Sige3Database db)
            : base(db)
        {
            
        }

        /// <summary>
        /// Initialized to none explicitly; with none as the only member, this keeps NoError true.
        /// </summary>
        private Errors Error = Errors.none;

        /// <summary>
        /// Loads by primary key into a new entity bound to the shared application database.
        /// </summary>
        public static ProdutoAlergenico GetByID(long id)
        {
            ProdutoAlergenico item = new ProdutoAlergenico(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            item.Select(id);
            return item;
        }

        
        /// <summary>
        /// Returns the first allergen row for the given product ID, or null if there is none; any
        /// later rows for the same product are ignored.
        /// </summary>
        public static ProdutoAlergenico GetByProduto(long id)
        {
            ProdutoAlergenicoList list = new ProdutoAlergenicoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByProduto(id);
            return list.FirstOrDefault();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Both branches return an empty string, so no code has message text.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    {
                        return "";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Does not reset Error; it only reports the current state, which stays none.
        /// </summary>
        public override bool CanUpdate()
        {
            

            return NoError;
        }

        /// <summary>
        /// Always passes, like CanUpdate, but here Error is reset first.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ProdutoAlergenicoList(Database);
        }

        /// <summary>
        /// These rows have no name to show, so an empty string is returned.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Recomputed from the Cat fields on every read. Nothing is cached, so a change to a Cat
        /// field shows at once.
        /// </summary>
        public string Alergenicos
        {
            get
            {
                return GetAlergenicos();
            }
        }

        /// <summary>
        /// Builds the text one category at a time, in fixed order from 1 to 14. Each switch casts
        /// the stored value to AlergenicoTipos: PodeConter, Contem and SemInformacao append "
        /// N-Label: " plus the matching localized text, and any other value appends nothing, so
        /// that category is left out. Example: Cat1 Contem, Cat3 PodeConter and no other match give
        /// " 1-Glúten: &lt;Contem text&gt;, 3-Ovos: &lt;PodeConter text&gt;". With no match at all,
        /// the result is empty.
        /// </summary>
        private string GetAlergenicos()
        {
            String Alergenicos = "";

            // Category 1 needs no comma check, since the string is always empty at this point.
            switch ((AlergenicoTipos)this.Cat1)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        Alergenicos += " 1-Glúten: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        Alergenicos += " 1-Glúten: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        Alergenicos += " 1-Glúten: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // From here on, each case first checks whether earlier categories added text. If Cat1
            // matched nothing, this entry is the first and gets no leading comma.
            switch ((AlergenicoTipos)this.Cat2)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 2-Crustáceos: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 2-Crustáceos: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 2-Crustáceos: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // Example: with only Cat2 and Cat3 set, the output is " 2-Crustáceos: …, 3-Ovos: …";
            // the comma comes from Cat2's text, not from Cat1.
            switch ((AlergenicoTipos)this.Cat3)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 3-Ovos: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 3-Ovos: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 3-Ovos: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // The check looks at the whole string so far, not only the previous category. With
            // only Cat1 and Cat4 set, categories 2 and 3 add nothing and 4-Peixes still follows a
            // comma.
            switch ((AlergenicoTipos)this.Cat4)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 4-Peixes: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 4-Peixes: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 4-Peixes: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // The number in each label is a literal and must stay in step with its Cat field and
            // with Legenda. Renumbering only here would make the text disagree with the key.
            switch ((AlergenicoTipos)this.Cat5)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 5-Amendoins: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 5-Amendoins: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 5-Amendoins: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // Only the three named AlergenicoTipos members add text. Any other stored value falls
            // through a switch that has no default branch, and the category is skipped.
            switch ((AlergenicoTipos)this.Cat6)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 6-Soja: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 6-Soja: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 6-Soja: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // The status words come from MioResources, while the allergen label is a fixed literal
            // in the string.
            switch ((AlergenicoTipos)this.Cat7)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 7-Leite: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 7-Leite: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 7-Leite: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // Entries end up separated by ", " because each comma is followed by the next entry's
            // own leading space. The label text itself contains plain spaces.
            switch ((AlergenicoTipos)this.Cat8)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 8-Fruta casca rija: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 8-Fruta casca rija: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 8-Fruta casca rija: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            switch ((AlergenicoTipos)this.Cat9)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 9-Aipo: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 9-Aipo: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 9-Aipo: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // Two-digit numbers begin here; the " N-Label: " pattern is unchanged.
            switch ((AlergenicoTipos)this.Cat10)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 10-Mostarda: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 10-Mostarda: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 10-Mostarda: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            switch ((AlergenicoTipos)this.Cat11)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 11-Sementes de Sésamo: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 11-Sementes de Sésamo: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 11-Sementes de Sésamo: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // The slash is part of this single label, not a separator between entries.
            switch ((AlergenicoTipos)this.Cat12)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 12-Sulfitos/Dióxido de enxofre: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 12-Sulfitos/Dióxido de enxofre: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 12-Sulfitos/Dióxido de enxofre: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            switch ((AlergenicoTipos)this.Cat13)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 13-Tremoços: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 13-Tremoços: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 13-Tremoços: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // Last category. No trailing comma is ever added, since commas only precede entries.
            switch ((AlergenicoTipos)this.Cat14)
            {
                case AlergenicoTipos.PodeConter:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 14-Moluscos: " + MioResources.PodeConter;
                        break;
                    }
                case AlergenicoTipos.Contem:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 14-Moluscos: " + MioResources.Contem;
                        break;

                    }
                case AlergenicoTipos.SemInformacao:
                    {
                        if (!String.IsNullOrEmpty(Alergenicos))
                            Alergenicos += ",";
                        Alergenicos += " 14-Moluscos: " + MioResources.SemInformacaoDisponivel;
                        break;

                    }
            }
            // The leading space of the first entry is kept; the result is not trimmed.
            return Alergenicos;
        }

        /// <summary>
        /// Key for the numbers used by GetAlergenicos: the same fourteen labels in the same order,
        /// joined by ", ", without a leading space or status.
        /// </summary>
        public static readonly String Legenda = "1-Glúten, 2-Crustáceos, 3-Ovos, 4-Peixes, 5-Amendoins, 6-Soja, 7-Leite, 8-Fruta casca rija, 9-Aipo, 10-Mostarda, 11-Sementes de Sésamo, 12-Sulfitos/Dióxido de enxofre, 13-Tremoços, 14-Moluscos";

        /// <summary>
        /// none is the only member, so ErrorMsg and NoError have nothing else to report.
        /// </summary>
        public enum Errors : int
        {
            none = 0,
        }
    }

    public class ProdutoAlergenicoList : tblProdutoAlergenicosList<ProdutoAlergenico>
    {
        public ProdutoAlergenicoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Override that supplies ProdutoAlergenico instances to the base list type.
        /// </summary>
        protected override ProdutoAlergenico CreateItem(Sige3Database database)
        {
            return new ProdutoAlergenico(database);
        }


        /// <summary>
        /// Loads every allergen row from the shared application database.
        /// </summary>
        public static ProdutoAlergenicoList GetAll()
        {
            ProdutoAlergenicoList list = new ProdutoAlergenicoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        
    }
}
