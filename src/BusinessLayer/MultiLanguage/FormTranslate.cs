/*
 * Translates UI texts by looking them up in the current operator's language table. Lang,
 * LangRegional and Trans are read again from MioApplication.Operador on every access, so a
 * language change takes effect on the next lookup. Translate does the work: each TranslateX helper
 * passes its control's text through it and writes the result back, and a DataGridView has each
 * column header handled this way.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business;
using QuabeLor.Business.MultiLanguage;

using System.IO.Compression;
using System.Windows.Forms;
using QuabeLor.Forms.Containers;
using QuabeLor.Forms.Common;
using QuabeLor.Forms.Data;
using QuabeLor.Strings;

namespace QuabeLor.BusinessLayer.MultiLanguage
{
    public class FormTranslate
    {
        /// <summary>
        /// Static, so it applies to every instance: when true an unknown key is returned unchanged,
        /// and when false it comes back prefixed with '?'.
        /// </summary>
        public static bool AutoAddKey = true;
        private System.Windows.Forms.Form form;
        private List<object> toIgnore = new List<object>();
        private object o;

        // Propriedades

        public static Operador Oper
        {
            get { return MioApplication.Operador; }
        }

        public static Language Lang
        {
            get { return MioApplication.Operador.Lingua; }
        }

        public static LanguageRegional LangRegional
        {
            // Null when the operator has no language, which MioRegional uses to fall back to its
            // built-in resources.
            get { if (Lang == null) return null; else return Lang.Regional; }
        }

        public static LanguageTranslateList Trans
        {
            get { if (Lang == null) return null; else return Lang.Translate; }
        }

        public void Ignore(object obj)
        {
            toIgnore.Add(obj);
        }

        private void DoNot()
        { }

        private bool IsToIgnore(object obj)
        {
            return o == obj;
        }

        private void TranslateMonthCalendar(System.Windows.Forms.MonthCalendar mc)
        {
        }

        private void TranslateDataGridView(MioDataGridView dgv)
        {
            for (int ic = 0; ic < dgv.Columns.Count; ic++)
                dgv.Columns[ic].HeaderText = Translate(dgv.Columns[ic].HeaderText);

        }

        private void TranslateForm(System.Windows.Forms.Form f)
        {
            f.Text = Translate(f.Text);
        }

        private void TranslateLabel(MioLabel p)
        {
            p.Text = Translate(p.Text);
        }

        private void TranslateButton(System.Windows.Forms.Button p)
        {
            p.Text = Translate(p.Text);
        }

        private void TranslateGroupBox(MioGroupBox p)
        {
            p.Text = Translate(p.Text);
        }

        private void TranslatePanel(MioPanel p)
        {

        }

        private void TranslateBotao(MioBotao obj)
        {
            obj.Text = Translate(obj.Text);
        }

        private int IndexOfKey(string chave)
        {
            int ret = -1;
            // The ret < 0 test stops the loop at the first match, so with duplicate keys the
            // earliest entry wins; matching ignores case under invariant culture rules.
            for (int i = 0; (ret < 0 && i < Trans.Count); i++)
                if (Trans[i].Key.Chave.Equals(chave, System.StringComparison.InvariantCultureIgnoreCase)) ret = i;
            return ret;
        }


        public string Translate(string chave)
        {
            // With no translation table the key counts as not found. Example: "Gravar" missing
            // with AutoAddKey false returns "?Gravar".
            int idx = Trans == null ? -1 : IndexOfKey(chave);
            if (idx >= 0)
                return Trans[idx].Txt;
            else if (AutoAddKey)
            {
                AddKey(chave);
                return chave;
            }
            else
                return "?" + chave;
        }


        private void AddKey(string Key)
        {
        }


    }

    internal class ContolsToIgnore : List<object>
    {
    }
}
