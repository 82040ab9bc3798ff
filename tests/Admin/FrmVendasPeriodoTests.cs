using System;
using System.IO;
using System.Windows.Forms;
using DalnoMex;
using DalnoMex.Sintegra;
using NFCe.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The Sintegra file of a period (the main screen's Sintegra menu): the header takes the store and the
    /// period and codes chosen; the notes and items (records 50 and 54) come from SQL Server, so without it
    /// the data layer's error is shown and no file is written.
    /// </summary>
    [Collection("Formularios")]
    public class FrmVendasPeriodoTests
    {
        [Fact]
        public void Gerar_sem_as_notas_mostra_o_erro_e_nao_grava_o_arquivo()
        {
            var empresa = Parametros.EmpresaAtual;
            Parametros.EmpresaAtual = new EmpresaNf { Cnpj = "11222333000181", InscEst = "ISENTO", RazaoSocial = "FARMACIA EXEMPLO", NomeCidade = "GOIANIA", UF = "GO" };
            var antes = Directory.GetFiles(Application.StartupPath, "*.txt");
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

                    Assert.Equal("Conexão com o banco de dados não configurada.", dialogos.Ultimo);
                }
                Assert.Equal(antes, Directory.GetFiles(Application.StartupPath, "*.txt"));
                Assert.Equal("11222333000181", UDataEcf.ACBrSintegra.Registro10.CNPJ);
                Assert.Equal(new DateTime(2026, 11, 30), UDataEcf.ACBrSintegra.Registro10.DataFinal);
            }
            finally
            {
                Parametros.EmpresaAtual = empresa;
            }
        }
    }
}
