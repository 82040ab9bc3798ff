using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalnoMex.Sintegra;
using NFCe.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The Sintegra file of a period (the main screen's Sintegra menu): the header takes the store and the
    /// period and codes chosen; the notes and items (records 50 and 54) come from SQL Server and are left out
    /// without it, and the file is still written and its place told.
    /// </summary>
    [Collection("Formularios")]
    public class FrmVendasPeriodoTests
    {
        [Fact]
        public void Gerar_grava_o_arquivo_com_o_cabecalho_do_periodo_e_diz_onde()
        {
            var empresa = Parametros.EmpresaAtual;
            Parametros.EmpresaAtual = new EmpresaNf { Cnpj = "11222333000181", InscEst = "ISENTO", RazaoSocial = "FARMACIA EXEMPLO", NomeCidade = "GOIANIA", UF = "GO" };
            string arquivo = null;
            try
            {
                using (var form = new FrmVendasPeriodo())
                using (var dialogos = new Dialogos())
                {
                    form.Show();
                    form.Campo<DateTimePicker>("dtInicial").Value = new DateTime(2026, 11, 1);
                    form.Campo<DateTimePicker>("dtFinal").Value = new DateTime(2026, 11, 30);
                    form.Campo<ComboBox>("cmbConvenio").SelectedIndex = 1;
                    form.Botao("Gerar").PerformClick();

                    Assert.StartsWith("Arquivo armazenado em: ", dialogos.Ultimo);
                    arquivo = dialogos.Ultimo.Substring("Arquivo armazenado em: ".Length).Replace('\\', '/');
                }
                var linhas = File.ReadAllLines(arquivo);
                Assert.Equal(new[] { "10", "11", "90" }, linhas.Select(l => l.Substring(0, 2))); // no notes nor items without the server
                Assert.StartsWith("1011222333000181", linhas[0]);
                Assert.EndsWith("2026110120261130" + "231", linhas[0]); // period, agreement 2, nature 3, purpose 1
            }
            finally
            {
                Parametros.EmpresaAtual = empresa;
                if (arquivo != null) File.Delete(arquivo);
            }
        }
    }
}
