/*
 * Prints a two-page landscape enrolment form for one user through a Windows Forms print dialog.
 * Print passes the chosen printer to a PrintDocument whose PrintPage handler uses the page counter
 * p to draw page one (school header, identification, parents, guardian, household) and then page
 * two (payment, exit and lunch options, declarations, signature). Every drawing helper writes onto
 * the shared graphics field, which is valid only inside PrintPage, and reads or advances the
 * shared vertical cursor yy. Rows are therefore laid out by call order: fields on one row are
 * drawn at the same yy, and a following NewLine moves down past them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;

namespace QuabeLor.Business.PreInscricoes
{
    public class BoletimInscricao
    {
        /// <summary>
        /// Created once in the constructor. Its PrintPage event drives all drawing, so the same
        /// object can be printed again with the same layout.
        /// </summary>
        PrintDocument document;
        /// <summary>
        /// The person whose data fills page one; it is only read while drawing.
        /// </summary>
        Utilizador Utilizador;

        /// <summary>
        /// The graphics used to actually output the image.
        /// </summary>
        Graphics graphics;

        /// <summary>
        /// The font used to print.
        /// </summary>
        Font font;

        /// <summary>
        /// The large font used to print.
        /// </summary>
        Font largeFont;

        /// <summary>
        /// The large+ font used to print.
        /// </summary>
        Font largeFontPlus;

        /// <summary>
        /// The brush used to draw the text.
        /// </summary>
        SolidBrush brush;

        /// <summary>
        /// How far along the page we have printed.
        /// </summary>
        float yy = 0;

        /// <summary>
        /// Default field width: PrintLine fields span from their x to x+540. Paired fields subtract
        /// an offset so the second one ends at the same right edge; for example PrintField at X1
        /// with width 350, then at X1+350 with LineSize-350, ends at 375+190=565.
        /// </summary>
        float LineSize = 540;
        /// <summary>
        /// Left column x on both pages.
        /// </summary>
        float X1 = 25;
        /// <summary>
        /// Right column x; page one resets yy to 130 before drawing it, so both columns start
        /// level.
        /// </summary>
        float X2 = 590;
        /// <summary>
        /// Third column on page two, used by the authorised-pickup table.
        /// </summary>
        float X3 = 870;
        /// <summary>
        /// Page counter for the current job: 1 means page one is next. It is reset to 1 after page
        /// two, so a later Print starts again from page one.
        /// </summary>
        int p = 1;

        public BoletimInscricao(Utilizador utilizador)
        {
            Utilizador = utilizador;
            document = new PrintDocument();
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);
            // Print sets landscape again after applying the dialog's printer settings.
            document.DefaultPageSettings.Landscape = true;

            // Fonts and brush are built once and reused on every page: Draw uses font, DrawBold
            // uses largeFont and DrawLarge uses largeFontPlus.
            font = new Font("Microsoft Sans Serif", 10);
            largeFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            largeFontPlus = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
            brush = new SolidBrush(Color.Black);
        }

        void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // All helpers draw through this field, so it must be refreshed for each page before
            // any of them runs.
            graphics = e.Graphics;
            // The first call of a job draws page one and asks for another page; the second call
            // draws page two and ends the job.
            if (p == 1)
            {
                Pagina1();
                p++;
                e.HasMorePages = true;
            }
            else
            {
                Pagina2();
                p = 1;
                e.HasMorePages = false;
            }
        }

        public void Pagina1()
        {
            // The logo is drawn 100 units tall with its width scaled to keep the aspect ratio,
            // using integer arithmetic: a 300x150 image becomes 200x100. With no image the header
            // is text only.
            Bitmap LogoImage = QuabeLor.Business.Config.Escola.Get().Image;
            if (LogoImage != null) graphics.DrawImage(LogoImage, X1, 15, (LogoImage.Width * 100 / LogoImage.Height), 100);
            DrawLarge(QuabeLor.Business.Config.Escola.Get().Nome, 455, 30);
            Draw(QuabeLor.Business.Config.Escola.Get().Morada, 530, 55);
            DrawBold(MioResources.BOLETIM_DE_INSCRICAO, 480, 85);

            // yy is set so the internal number prints on the same row as the form title, at the
            // right of the page (x = X2+340 = 930, width 200).
            yy = 85;
            PrintField(MioResources.NUMERO_INTERNO + ":", Utilizador.Codigo, X2 + 340, LineSize - 340);

            // The left column starts at 130. PrintLine advances yy by itself, while PrintField
            // calls share one row until NewLine moves down by the returned height plus 5.
            yy = 130;
            PrintLineBold("1. IDENTIFICAÇÃO", X1);
            PrintLine(MioResources.Nome_doa_alunoa, Utilizador.NomeCompleto, X1);
            // A birth date whose year is 1800 is treated as absent and printed blank; SetIdade
            // applies the same rule.
            PrintField(MioResources.DataNascimento, Utilizador.DataNascimento.Year != 1800 ? MioConv.DateToStr(Utilizador.DataNascimento) : "", X1, 250);
            NewLine(PrintField(MioResources.Idade, SetIdade(Utilizador.DataNascimento), 350, 150));

            PrintLine(MioResources.Naturalidade + ":", X1);
            // Fields given "" print as an underlined blank to be filled in by hand.
            PrintField(MioResources.Freguesia, "", X1, 175);
            PrintField(MioResources.Concelho, "", X1 + 180, 175);
            NewLine(PrintField(MioResources.Distrito, "", X1 + 360, LineSize - 360));

            PrintField(MioResources.BICartaoCidadao + ":", Utilizador.BI, X1, 300);
            NewLine(PrintField(MioResources.De, "", 340, LineSize - 380));

            PrintField("Arquivo Indentif.:", Utilizador.BIArquivo, X1, 320);
            NewLine(PrintField(MioResources.NIF, Utilizador.NContribuinte, 380, LineSize - 380 + X1));

            PrintField("Beneficiário Nº ", Utilizador.NumeroSegurancaSocial, X1, 285);
            NewLine(PrintField(MioResources.Instituicao, "", X1 + 300, LineSize - 300));

            // Adds an extra 30-unit gap before a section heading.
            yy += 30;
            PrintLineBold("2. PAI", X1);
            // Filiacao supplies the father's and mother's details for sections 2 and 3.
            QuabeLor.Business.UtilizadorFiliacaos.UtilizadorFiliacao filiacao = Utilizador.Filiacao;

            PrintLine("Nome", filiacao.Pai, X1);
            PrintField("Data Nascimento", "", X1, 250);
            NewLine(PrintField("NIF", filiacao.NIFPai, X1 + 290, LineSize - 290));
            PrintField("Habilitações Literárias", "", X1, 335);
            NewLine(PrintField("Profissão", "", X1 + 350, LineSize - 350));
            PrintLine("Residência", filiacao.MoradaPai, X1);
            PrintLine("Código Postal", filiacao.CodigoPostalPai + " " + filiacao.LocalidadePai, X1);
            PrintField("E-mail", filiacao.EmailPai, X1, 350);
            NewLine(PrintField("Telefone", filiacao.TelefonePai, X1 + 350, LineSize - 350));
            PrintField("Local de trabalho", "", X1, 280);
            NewLine(PrintField("Telefone(s)", filiacao.TelemovelPai + " " + filiacao.TelTrabalhoPai, X1 + 280, LineSize - 280));
            PrintField("Beneficiário Nº", "", X1, 285);
            NewLine(PrintField("Instituição", "", X1 + 300, LineSize - 300));

            yy += 30;
            PrintLineBold("3. MÃE", X1);
            PrintLine("Nome", filiacao.Mae, X1);
            PrintField("Data Nascimento", "", X1, 250);
            NewLine(PrintField("NIF", filiacao.NIFMae, X1 + 290, LineSize - 290));
            PrintField("Habilitações Literárias", "", X1, 335);
            NewLine(PrintField("Profissão", "", X1 + 350, LineSize - 350));
            PrintLine("Residência", filiacao.MoradaMae, X1);
            PrintLine("Código Postal", filiacao.CodigoPostalMae + " " + filiacao.LocalidadeMae, X1);
            PrintField("E-mail", filiacao.EmailMae, X1, 350);
            NewLine(PrintField("Telefone", filiacao.TelefoneMae, X1 + 350, LineSize - 350));
            PrintField("Local de trabalho", "", X1, 280);
            NewLine(PrintField("Telefone(s)", filiacao.TelemovelMae + " " + filiacao.TelTrabalhoMae, X1 + 280, LineSize - 280));
            PrintField("Beneficiário Nº", "", X1, 285);
            NewLine(PrintField("Instituição", "", X1 + 300, LineSize - 300));

            // Rewinds the cursor to the left column's starting height, so the guardian section
            // prints beside section 1 in the right column.
            yy = 130;
            PrintLineBold("4. ENCARREGADO DE EDUCAÇÃO", X2);
            PrintLine("Nome", Utilizador.EncEducacao, X2);
            PrintField("Data Nascimento", "", X2, 250);
            NewLine(PrintField("NIF", "", X2 + 290, LineSize - 290));
            PrintField("Habilitações Literárias", "", X2, 335);
            NewLine(PrintField("Profissão", "", X2 + 350, LineSize - 350));
            PrintLine("Residência", "", X2);
            PrintLine("Código Postal", "", X2);
            PrintField("E-mail", Utilizador.Email, X2, 350);
            NewLine(PrintField("Telefone", Utilizador.TelCasa, X2 + 350, LineSize - 350));
            PrintField("Local de trabalho", "", X2, 280);
            NewLine(PrintField("Telefone(s)", Utilizador.Telemovel + " " + Utilizador.TelEmprego, X2 + 280, LineSize - 280));
            PrintField("Beneficiário Nº", "", X2, 285);
            NewLine(PrintField("Instituição", "", X2 + 300, LineSize - 300));

            yy += 30;
            PrintLineBold("5. AGREGADO FAMILIAR", X2);
            PrintField("Número de irmãos", "", X2, 285);
            NewLine(PrintField("Idades", "", X2 + 300, 200));
            PrintLine("Pessoas que habitam na mesma casa", "", X2);
            yy += 40;
            PrintLineBold("6. OUTRAS INFORMAÇÕES", X2);
            PrintLine("Estabelecimento de ensino que frequentou", "", X2);
            PrintLine("Ano de escolaridade que vem frequentar", "", X2);
            yy += 35;
            // Same year-1800 rule as the birth date: an unset entry date prints blank.
            PrintField("Data de entrada", Utilizador.DataIncricao.Year != 1800 ? MioConv.DateToStr(Utilizador.DataIncricao) : "", X2, 250);

            NewLine();
            NewLine();
            PrintLineBold("OBSERVAÇÕES:", X2);
            // Six single-space lines leave room to write; each still draws an underline across the
            // full LineSize.
            PrintLine(" ", "", X2);
            PrintLine(" ", "", X2);
            PrintLine(" ", "", X2);
            PrintLine(" ", "", X2);
            PrintLine(" ", "", X2);
            PrintLine(" ", "", X2);
        }

        public void Pagina2()
        {
            // Page two has no header, so it starts higher at 45; its left column holds the payment
            // and exit sections.
            yy = 45;
            PrintLineBold("7. PERIOCIDADE DE PAGAMENTO", X1);NewLine();

            // Each option is a label with a tick box whose right edge sits at x+150; NewLine then
            // advances by the label height plus 5.
            NewLine(PrintFieldRect("Mensal", X1 + 50, 150)); 
            NewLine(PrintFieldRect("Trimestral", X1 + 50, 150));
            NewLine(PrintFieldRect("Anual", X1 + 50, 150)); NewLine(); NewLine(); NewLine();

            PrintLineBold("8. AUTORIZAÇÕES DE SAÍDA", X1); NewLine();
            PrintLine("O meu educando:", X1); NewLine();
            NewLine(PrintFieldRect("Pode sair no final das aulas da manhã", X1, 350));
            NewLine(PrintFieldRect("Pode sair no final das aulas da tarde", X1, 350));
            NewLine(PrintFieldRect("Não pode sair sozinho", X1, 350));
            
            NewLine();

            PrintLine("Autorizado a sair com (além dos pais):", X1 + 50);
            // Column headings for the pickup table at X1+50, X2 and X3, drawn on one row without
            // underlines.
            PrintFieldNoLine("Nome:", X1 + 50);PrintFieldNoLine("CC/BI:", X2);PrintFieldNoLine("Parantesco:", X3);NewLine();
            NewLine();
            // Five blank rows of underlined cells under the three headings. The first cell spans
            // LineSize-50, so it ends at 75+490=565, before X2.
            PrintField("", "", X1 + 50, LineSize - 50); PrintField("", "", X2, 250); PrintField("", "", X3, 200); NewLine();
            PrintField("", "", X1 + 50, LineSize - 50); PrintField("", "", X2, 250); PrintField("", "", X3, 200); NewLine();
            PrintField("", "", X1 + 50, LineSize - 50); PrintField("", "", X2, 250); PrintField("", "", X3, 200); NewLine();
            PrintField("", "", X1 + 50, LineSize - 50); PrintField("", "", X2, 250); PrintField("", "", X3, 200); NewLine();
            PrintField("", "", X1 + 50, LineSize - 50); PrintField("", "", X2, 250); PrintField("", "", X3, 200); NewLine();

            // Rewinds yy to draw the lunch and extended-hours sections in the right column, beside
            // sections 7 and 8.
            yy = 45;
            PrintLineBold("9. ALMOÇOS NA CANTINA", X2); PrintLineBold("O meu educando irá almoçar na cantina do colégio ", X2);NewLine();

            // Weekday boxes are staggered over two rows by their x offsets; each box's right edge
            // is at x plus the given width.
            PrintFieldRect("Segunda-feira", X2, 110); PrintFieldRect("Terça-feira", X2 + 210, 100); PrintFieldRect("Quarta-feira", X2 + 420, 100); NewLine();
            PrintFieldRect("Quinta-feira", X2 + 110, 100); PrintFieldRect("Sexta-feira", X2 + 310, 100); NewLine(); NewLine();
            
            
            PrintLineBold("10. PROLONGAMENTO", X2); PrintLineBold("O meu educando frequentará o prolongamento", X2); NewLine();
            PrintFieldRect("1 Hora", X2 + 50, 100); PrintFieldRect("2 Hora", X2 + 200, 100); NewLine(PrintFieldRect("3 Hora", X2 + 350, 100));
            NewLine();
            PrintLineBold("Nos seguintes dias da semana", X2);NewLine();
            PrintFieldRect("Segunda-feira", X2, 110); PrintFieldRect("Terça-feira", X2 + 210, 100); PrintFieldRect("Quarta-feira", X2 + 420, 100); NewLine();
            PrintFieldRect("Quinta-feira", X2 + 110, 100); PrintFieldRect("Sexta-feira", X2 + 310, 100);

            // The declaration and the consent paragraphs use fixed positions independent of yy.
            // DrawString with a RectangleF wraps each text inside the 1070-wide box.
            DrawBold("DECLARAÇÃO", 500, 575);
            string data = "Declaro que tomei conhecimento das disposições gerais do regulamento do Colégio com as quais me conformo e que me responsabilizo por todo e qualquer encargo inerente à situação do meu educando, nomeadamente o pagamento das prestações ao dia 5 de cada mês ou nos primeiros 10 dias úteis do trimestre consoante a modalidade escolhida, e dou pleno poderes à Direção do Colégio para proceder, como se fosse eu próprio, em caso urgente de saude do aluno(a).";
            RectangleF rect = new RectangleF(30, 605, 1070, 100);
            graphics.DrawString(data, font, brush, rect);

            data = "Todos os dados recolhidos têm como única finalidade os procedimentos pré-contratuais, sendo lícito o seu tratamento nos termos do art. 6.º, n.º 1, alínea b) do RGPD,  não se destinando a qualquer outra finalidade que se possa considerar incompatível com esta. O titular dos dados poderá a qualquer momento, de forma fácil e gratuita, exercer os seus direitos, tais como o Direito de Acesso, Retificação, Limitação, Oposição e Apagamento, nos termos constantes da Politica de Privacidade do Colégio.";
            rect = new RectangleF(30, 665, 1070, 100);
            graphics.DrawString(data, font, brush, rect);

            data = "Autorizo que o nome e turma do meu educando sejam partilhados com a Porto Editora para ter acesso à Escola Virtual. A Porto Editora garante a segurança e confidencialidade desses dados pessoais.";
            rect = new RectangleF(30, 725, 1070, 100);
            graphics.DrawString(data, font, brush, rect);

            DrawBold("Data         /     /", 30, 770);
            DrawLine(75, 790, 100);
            string s = "Assinatura do Encarregado de Educação";
            DrawBold(s, 400, 770);
            // The signature line starts where the label ends. The label is measured with largeFont
            // because DrawBold draws in that font.
            DrawLine(400 + graphics.MeasureString(s, largeFont).Width, 790, 300);
        }

        /// <summary>
        /// Returns whole years of age at the current date, or an empty string for year 1800. y
        /// starts as the year difference minus one, and one is added back only once this year's
        /// birthday has been reached. For example, for someone born 15 May 2010, on 10 May 2024
        /// y=13 and the day check returns 13; on 20 May 2024 it returns 14.
        /// </summary>
        private string SetIdade(DateTime dateTime)
        {
            if (dateTime.Year == 1800) return "";
            int y = DateTime.Now.Year - dateTime.Year-1;
            if (DateTime.Now.Month < dateTime.Month)
            {
                return y.ToString();
            }
            else
                if (DateTime.Now.Month == dateTime.Month)
                {
                    if (DateTime.Now.Day < dateTime.Day)
                    {
                        return y.ToString();
                    }
                }
            return (y + 1).ToString();
        }

        /// <summary>
        /// Prints the registration form
        /// </summary>
        public void Print()
        {
            PrintDialog dialog = new PrintDialog();
            // Nothing is printed if the dialog is cancelled.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                PrinterSettings ps = dialog.PrinterSettings;
                document.PrinterSettings = dialog.PrinterSettings;
                // Landscape is reapplied after copying the dialog's settings, so the orientation
                // holds whatever those settings contain.
                document.DefaultPageSettings.Landscape = true;
                document.Print();
            }
        }

        /// <summary>
        /// Moves the cursor below a row whose height came from PrintField, PrintFieldRect or Line,
        /// leaving a 5-unit gap.
        /// </summary>
        public void NewLine(SizeF lSize)
        {
            yy += lSize.Height + 5;
        }

        /// <summary>
        /// Moves down by one line of the normal font (the measured height of "A") plus 5, for
        /// spacing without a measured field.
        /// </summary>
        public void NewLine()
        {
            SizeF sSize = graphics.MeasureString("A", font);
            yy += sSize.Height + 5;
        }

        /// <summary>
        /// Headings advance a fixed 20 units rather than the measured text height.
        /// </summary>
        public void PrintLineBold(string Campo, float x)
        {
            DrawBold(Campo, x, yy);
            yy += 20;
        }

        public void PrintLine(string Campo, float x)
        {
            Draw(Campo, x, yy);
            yy += 20;
        }

        /// <summary>
        /// Draws a label only, with no underline and no cursor movement, so several labels can
        /// share a row.
        /// </summary>
        public void PrintFieldNoLine(string Campo, float x)
        {
            Draw(Campo, x, yy);
        }

        /// <summary>
        /// Full-width labelled field (LineSize) that moves the cursor to the next row.
        /// </summary>
        public void PrintLine(string Campo, string Valor, float x)
        {
            SizeF ssize = Line(Campo, Valor, x, yy, LineSize);
            yy += ssize.Height + 5;
        }

        public void PrintLine(string Campo, string Valor, float x, float size)
        {
            SizeF ssize = Line(Campo, Valor, x, yy, size);
            yy += ssize.Height + 5;
        }

        /// <summary>
        /// Draws a labelled field on the current row without moving the cursor. It returns a size
        /// whose width is Size and whose height is the label's height, ready for NewLine.
        /// </summary>
        public System.Drawing.SizeF PrintField(string Campo, string Valor, float x, float Size)
        {
            return Line(Campo, Valor, x, yy, Size);
        }

        /// <summary>
        /// Draws a label followed by an empty square box, sized to the label's text height and
        /// right-aligned to x+Size. With x=75 and Size=150 the box's right edge is at 225. The
        /// cursor does not move.
        /// </summary>
        public System.Drawing.SizeF PrintFieldRect(string Campo, float x, float Size)
        {
            Draw(Campo, x , yy);
            SizeF ssize = graphics.MeasureString(Campo, font);
            graphics.DrawRectangle(Pens.Black, x + Size - ssize.Height, yy, ssize.Height, ssize.Height);
            return ssize;
        }

        /// <summary>
        /// Draws the label, then an underline from the label's end to x+Size along the bottom of
        /// the label's text box, then the value 5 units after the label. For x=25, Size=250 and a
        /// label 60 wide, the underline runs from 85 to 275 and the value starts at 90. The width
        /// is replaced with Size before returning.
        /// </summary>
        public SizeF Line(string Campo, string Valor, float x, float y, float Size)
        {
            Draw(Campo, x, y);
            SizeF ssize = graphics.MeasureString(Campo, font);
            DrawLine(x + ssize.Width, y + ssize.Height - 1, Size - ssize.Width);
            Draw(Valor, x + ssize.Width + 5, y);
            ssize.Width = Size;
            return ssize;
        }

        public void DrawBold(string str, float x, float y)
        {
            graphics.DrawString(str, largeFont, brush, x, y);
        }

        public void DrawLarge(string str, float x, float y)
        {
            graphics.DrawString(str, largeFontPlus, brush, x, y);
        }

        public void Draw(string str, float x, float y)
        {
            graphics.DrawString(str, font, brush, x, y);
        }

        /// <summary>
        /// Draws a black horizontal line from x to x+Size at height y.
        /// </summary>
        public void DrawLine(float x, float y, float Size)
        {
            graphics.DrawLine(System.Drawing.Pens.Black, x, y, x + Size, y);
        }

    }
}
