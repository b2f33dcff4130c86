/*
 * Declares report permissions as static ProfileAction properties, grouped by report area into
 * nested static classes. The Description attributes hold the display text for each group and each
 * entry. Each group with a static constructor calls its Refresh from there, so the first access to
 * any member of that group fills all of its properties at once. Refresh reads each value from
 * Securities.GetValue, keyed by the property's own name as a string. Setters are private, so
 * within these classes values change only through Refresh, which is internal so other code in the
 * assembly can reload a group.
 */
using QuabeLor.Business.ProfileActions;
using QuabeLor.Business;
using System.ComponentModel;

namespace SecurityNS
{
  public static partial class Securities
  {

    #region Relatorios

    public static partial class Relatorios
    {
      #region RELATORIO_FINANCEIRO
      public static partial class Relatorio_Financeiro
      {

        /// <summary>
        /// DefaultValue(false) only records false as metadata on this entry for code that reads
        /// attributes; it does not assign the property itself.
        /// </summary>
        [Description("Listagem de avenças")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_1717 { get; private set; }

        /// <summary>
        /// Unlike the entries around it, this one carries no DefaultValue attribute, so code
        /// reading attributes finds only a Description here.
        /// </summary>
        [Description("Produtos por tipo de documento")]
        public static ProfileAction Relatorio_1716 { get; private set; }


        [Description("Balancete período com Acumulados")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_1711 { get; private set; }

        [Description("Balancete Acumulado")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_1710 { get; private set; }

        [Description("Balancete do período acumulado com soma")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_1709 { get; private set; }

        [Description("Balancete do período")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_1708 { get; private set; }

        [Description("Lista de Recibos / Facturas")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_1707 { get; private set; }
      }
      #endregion

      #region RELATORIO_DECLARACOES
      /// <summary>
      /// The Description on the class gives the group's own display text, separate from the
      /// Descriptions on its members.
      /// </summary>
      [Description("Grupo Declarações")]
      public static class Relatorio_Declarações
      {

        /// <summary>
        /// The runtime runs this once, before the first access to any static member of the class,
        /// so reading any one of the four declarations loads all of them.
        /// </summary>
        static Relatorio_Declarações()
        {
          Refresh();
        }

        internal static void Refresh()
        {
          // Each string passed to GetValue matches the property it fills; renaming a property
          // means changing its string here as well, or the property would be filled from a
          // different key.
          Relatorio_1803 = Securities.GetValue("Relatorio_1803");
          Relatorio_1808 = Securities.GetValue("Relatorio_1808");
          Relatorio_1802 = Securities.GetValue("Relatorio_1802");
          Relatorio_1801 = Securities.GetValue("Relatorio_1801");
        }

        [Description("Declaração IRS Terceiro")]
        public static ProfileAction Relatorio_1803 { get; private set; }

        [Description("IRS Terceiro (Novo)")]
        public static ProfileAction Relatorio_1808 { get; private set; }

        [Description("Declaração IRS (Geral)")]
        public static ProfileAction Relatorio_1802 { get; private set; }

        [Description("Declaração IRS (Por rubrica)")]
        public static ProfileAction Relatorio_1801 { get; private set; }
      }
      #endregion

      #region RELATORIO_TERCEIROS
      [Description("Grupo Terceiros")]
      public static class Relatorio_Terceiros
      {
        static Relatorio_Terceiros()
        {
          // Same pattern as the declarations group: the first use of either third-party report
          // loads both entries.
          Refresh();
        }

        internal static void Refresh()
        {
          // Calling Refresh again replaces both values with whatever GetValue returns at that
          // moment, overwriting the ones loaded by the static constructor.
          Relatorio_1902 = Securities.GetValue("Relatorio_1902");
          Relatorio_1901 = Securities.GetValue("Relatorio_1901");
        }

        [Description("Dependentes")]
        public static ProfileAction Relatorio_1902 { get; private set; }

        [Description("Lista geral")]
        public static ProfileAction Relatorio_1901 { get; private set; }
      }
      #endregion

      #region RELATORIO_SISTEMA_SIGE
      [Description("Grupo Sistema SIGE")]
      public static class Relatorio_Sistema_SIGE
      {
        /// <summary>
        /// First access to either SIGE system report runs this and loads both entries.
        /// </summary>
        static Relatorio_Sistema_SIGE()
        {
          Refresh();
        }

        internal static void Refresh()
        {
          // Two keys, one per property below; a new SIGE system report needs both a property and a
          // line here, or its property is never assigned.
          Relatorio_2002 = Securities.GetValue("Relatorio_2002");
          Relatorio_2001 = Securities.GetValue("Relatorio_2001");
        }

        [Description("Aplicações por posto")]
        public static ProfileAction Relatorio_2002 { get; private set; }

        [Description("Operador por posto")]
        public static ProfileAction Relatorio_2001 { get; private set; }
      }
      #endregion

      #region RELATORIO_AUTOCARROS
      /// <summary>
      /// DefaultValue(false) here sits on the group class itself, recording metadata for the whole
      /// bus group alongside the per-entry attributes below.
      /// </summary>
      [Description("Grupo Autocarro")]
      [DefaultValue(false)]
      public static class Relatorio_Autocarro
      {
        static Relatorio_Autocarro()
        {
          // Loads all seven bus report entries on the first access to any one of them.
          Refresh();
        }

        internal static void Refresh()
        {
          // Keys follow the declaration order of the properties below rather than numeric order;
          // each line assigns only its own property, so the list must grow with every property
          // added to this group.
          Relatorio_2104 = Securities.GetValue("Relatorio_2104");
          Relatorio_2103 = Securities.GetValue("Relatorio_2103");
          Relatorio_2102 = Securities.GetValue("Relatorio_2102");
          Relatorio_2101 = Securities.GetValue("Relatorio_2101");
          Relatorio_2107 = Securities.GetValue("Relatorio_2107");
          Relatorio_2106 = Securities.GetValue("Relatorio_2106");
          Relatorio_2105 = Securities.GetValue("Relatorio_2105");
        }

        [Description("Relação de alunos que beneficiam de transporte escolar")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2104 { get; private set; }

        [Description("Acesso autocarros")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2103 { get; private set; }

        [Description("Alunos sem passe por volta")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2102 { get; private set; }

        [Description("Alunos sem passe")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2101 { get; private set; }

        [Description("Relação das requisições de transporte escolar")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2107 { get; private set; }

        [Description("Alunos por idade")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2106 { get; private set; }

        [Description("Acesso por paragem")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2105 { get; private set; }
      }
      #endregion

      #region RELATORIO_ENCOMENDAS
      [Description("Grupo Encomendas")]
      public static class Relatorio_Encomendas
      {
        /// <summary>
        /// First access to any of the four order reports triggers the lookups for all four.
        /// </summary>
        static Relatorio_Encomendas()
        {
          Refresh();
        }

        internal static void Refresh()
        {
          // Each key is the literal property name; the four assignments fill every property this
          // group declares.
          Relatorio_2204 = Securities.GetValue("Relatorio_2204");
          Relatorio_2203 = Securities.GetValue("Relatorio_2203");
          Relatorio_2202 = Securities.GetValue("Relatorio_2202");
          Relatorio_2201 = Securities.GetValue("Relatorio_2201");
        }

        [Description("Encomenda não entregue")]
        public static ProfileAction Relatorio_2204 { get; private set; }

        [Description("Adiantamento de encomenda")]
        public static ProfileAction Relatorio_2203 { get; private set; }

        [Description("Encomendas de utilizadores")]
        public static ProfileAction Relatorio_2202 { get; private set; }

        [Description("Saldo de Encomendas")]
        public static ProfileAction Relatorio_2201 { get; private set; }
      }
      #endregion

      #region RELATORIO_SMS
      [Description("Grupo SMS")]
      [DefaultValue(false)]
      public static class Relatorio_SMS
      {
        /// <summary>
        /// Loads the three SMS report entries together on first use of the class.
        /// </summary>
        static Relatorio_SMS()
        {
          Refresh();
        }

        internal static void Refresh()
        {
          // Keys 2303 to 2301 match the three properties below one to one.
          Relatorio_2303 = Securities.GetValue("Relatorio_2303");
          Relatorio_2302 = Securities.GetValue("Relatorio_2302");
          Relatorio_2301 = Securities.GetValue("Relatorio_2301");
        }

        [Description("Mensagens enviadas por tipo")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2303 { get; private set; }

        [Description("Mensagens por utilizador")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2302 { get; private set; }

        [Description("Mensagens envidadas por operador")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2301 { get; private set; }
      }
      #endregion

      #region RELATORIO_PEDIDO_DE_DOCUMENTOS
      [Description("Grupo Pedido de documentos")]
      public static class Relatorio_Pedido_de_documentos
      {
        static Relatorio_Pedido_de_documentos()
        {
          // First use of either document-request report loads both entries through Refresh.
          Refresh();
        }

        internal static void Refresh()
        {
          // Two keys, matching the two document-request properties declared below.
          Relatorio_2402 = Securities.GetValue("Relatorio_2402");
          Relatorio_2401 = Securities.GetValue("Relatorio_2401");
        }

        [Description("Requisições")]
        public static ProfileAction Relatorio_2402 { get; private set; }

        [Description("Lista de requisições")]
        public static ProfileAction Relatorio_2401 { get; private set; }
      }
      #endregion

      #region RELATORIO_ACTIVIDADES
      [Description("Grupo Actividades")]
      [DefaultValue(false)]
      public static class Relatorio_Actividades
      {
        static Relatorio_Actividades()
        {
          // Loads all four activity report entries on the first access to the class.
          Refresh();
        }

        internal static void Refresh()
        {
          // Each entry is read from the key with the same name; the group's DefaultValue(false)
          // and the per-entry ones are metadata only and play no part in this lookup.
          Relatorio_2504 = Securities.GetValue("Relatorio_2504");
          Relatorio_2503 = Securities.GetValue("Relatorio_2503");
          Relatorio_2502 = Securities.GetValue("Relatorio_2502");
          Relatorio_2501 = Securities.GetValue("Relatorio_2501");
        }

        [Description("Listagem de actividades")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2504 { get; private set; }

        [Description("Alunos em espera")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2503 { get; private set; }

        [Description("Alunos inscritos")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2502 { get; private set; }

        [Description("Lista de actividades")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2501 { get; private set; }
      }
      #endregion

      #region RELATORIO_PRE_INSCRICOES
      [Description("Grupo Pré-inscrições")]
      [DefaultValue(false)]
      public static class Relatorio_Pré_inscrições
      {
        static Relatorio_Pré_inscrições()
        {
          // First use of any pre-registration report loads all four entries together.
          Refresh();
        }

        internal static void Refresh()
        {
          // Keys 2604 down to 2601, one per property below; adding a pre-registration report needs
          // a property and a matching line here.
          Relatorio_2604 = Securities.GetValue("Relatorio_2604");
          Relatorio_2603 = Securities.GetValue("Relatorio_2603");
          Relatorio_2602 = Securities.GetValue("Relatorio_2602");
          Relatorio_2601 = Securities.GetValue("Relatorio_2601");
        }

        [Description("Detalhe de renovações")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2604 { get; private set; }

        [Description("Lista Geral")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2603 { get; private set; }

        [Description("Lista de admitidos")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2602 { get; private set; }

        [Description("Listagem de pré-inscrito")]
        [DefaultValue(false)]
        public static ProfileAction Relatorio_2601 { get; private set; }
      }
      #endregion

      /// <summary>
      /// The top-level reports group declares no permission properties of its own.
      /// </summary>
      [Description("Relatórios")]
      public static class Relatorio
      {
        static Relatorio()
        {
          Refresh();
        }

        /// <summary>
        /// Refresh is empty, so the static constructor loads nothing, and calling Refresh from
        /// elsewhere in the assembly changes no value.
        /// </summary>
        internal static void Refresh()
        { }
      }
    }

    #endregion

  }
}
