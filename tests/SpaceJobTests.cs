/*
 * Books a space through GestaoEspacoBase and checks the slots and payment rows it writes. Espaco
 * creates a fresh location, booking user and rental product for each test. Slots reads back what
 * was booked between two dates. A job returns an empty string on success and a resource message on
 * refusal. The tests use fixed dates in 2031, with weekdays worked out from them.
 */
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.GestaoEspacos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Booking a space (GestaoEspacoBase.CreateHorario*): slots, overlaps, payments.
    /// </summary>
    [Collection("App")]
    public class SpaceJobTests
    {
        private static Sige3Database Db { get { return Sige3AppBase.Database; } }

        /// <summary>
        /// The 12-character GUID suffix keeps the location, user and product of one test apart from
        /// every other test.
        /// </summary>
        private static (AcessoLocal, Utilizador, Produto) Espaco()
        {
            string k = Guid.NewGuid().ToString("N").Substring(0, 12);
            var local = new AcessoLocal(Db) { Nome = "Pavilhão " + k };
            Assert.True(local.Insert() > 0);
            var ut = new Utilizador(Db) { Nome = "Clube " + k, Tipo = UtilizadorTipos.funcionario };
            Assert.True(ut.InsertRow() > 0);
            var p = new Produto(Db) { Descricao = "Aluguer " + k };
            Assert.True(p.InsertRow() > 0);
            return (local, ut, p);
        }

        private static GestaoEspacoHorarioList Slots(AcessoLocal local, DateTime di, DateTime df)
        {
            var l = new GestaoEspacoHorarioList(Db);
            l.SelectByLocalDate(local, di, df);
            return l;
        }

        [Fact]
        public void CreateHorarioHoje_BooksTheSlotWithAPendingPayment_RefusesAnOverlap()
        {
            var (local, ut, p) = Espaco();
            // An empty string from the job means the slot was booked.
            DateTime dia = new DateTime(2031, 3, 4);
            string erro = GestaoEspacoBase.CreateHorarioHoje(local, ut, "Treino", dia, dia.AddHours(10), dia.AddHours(11), p, new GestaoEspacoSubLocalList(Db), true);
            Assert.Equal("", erro);
            var slot = Assert.Single(Slots(local, dia, dia));
            // The new slot is Reservado from 10:00 to 11:00 and has a single payment row for the
            // booking user.
            Assert.Equal((GestaoEspacoEstados.Reservado, 10, 11), (slot.Estado, slot.HoraI.Hour, slot.Horaf.Hour));
            var pag = new GestaoEspacoPagamentoList(Db);
            pag.SelectRowByGestaoHorario(slot.ID);
            Assert.Equal(ut.ID, Assert.Single(pag).refutilizador);

            // 10:30–12:00 overlaps the 10:00–11:00 slot and is refused with Horario_subreposto.
            // 11:00–12:00 only touches the end of that slot and is accepted.
            erro = GestaoEspacoBase.CreateHorarioHoje(local, ut, "Jogo", dia, dia.AddHours(10.5), dia.AddHours(12), p, new GestaoEspacoSubLocalList(Db), true);
            Assert.Equal(QuabeLor.Strings.MioResources.Horario_subreposto, erro);
            Assert.Equal("", GestaoEspacoBase.CreateHorarioHoje(local, ut, "Jogo", dia, dia.AddHours(11), dia.AddHours(12), p, new GestaoEspacoSubLocalList(Db), true));

            // Paid at the till, the slot is no longer owed.
            Assert.False(slot.IsPago());
            Assert.True(pag.SetDocumentoLinha(Numero()));
            Assert.True(Slots(local, dia, dia).Find(s => s.ID == slot.ID).IsPago());
        }

        [Fact]
        public void CreateHorarioDiarioAndSemanal_WeekdaysOnly_EverySevenDays()
        {
            var (local, ut, p) = Espaco();
            // 10 March 2031 is a Monday.
            DateTime segunda = new DateTime(2031, 3, 10);
            Assert.Equal("", GestaoEspacoBase.CreateHorarioDiario(local, ut, "Diário", segunda, segunda.AddDays(6), segunda.AddHours(9), segunda.AddHours(10), p, new GestaoEspacoSubLocalList(Db), false));
            // Monday to Sunday daily at 9:00 gives 5 slots, so Saturday and Sunday are skipped.
            Assert.Equal(5, Slots(local, segunda, segunda.AddDays(6)).Count);

            Assert.Equal("", GestaoEspacoBase.CreateHorarioSemanal(local, ut, "Semanal", segunda, segunda.AddDays(28), segunda.AddHours(18), segunda.AddHours(19), p, new GestaoEspacoSubLocalList(Db), false));
            var l = Slots(local, segunda, segunda.AddDays(28));
            // Over 28 days the weekly booking adds 5 Monday slots at 18:00 (10, 17, 24 and 31
            // March and 7 April) to the 5 daily ones, making 10.
            Assert.Equal(10, l.Count);
            Assert.Equal(5, l.FindAll(s => s.HoraI.Hour == 18 && s.Data.DayOfWeek == DayOfWeek.Monday).Count);
        }
    }
}
