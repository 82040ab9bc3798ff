/*
 * Starts the application: sets pt-BR culture, applies skins, then allows only one running instance
 * through a named mutex. The first form's message loop must end before the main form is built, and
 * the main form opens only if Geral.UsrValido is true by then.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DalnoMex.NFCeClasses;

namespace DalnoMex
{
	static class Program
	{
		/// <summary>
		/// Ponto de entrada principal para o aplicativo.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			CultureInfo tCulture = CultureInfo.CreateSpecificCulture("pt-BR");
			Thread.CurrentThread.CurrentUICulture = tCulture;
			Thread.CurrentThread.CurrentCulture = tCulture;
			// Setting the default thread cultures makes threads started later use pt-BR too, not
			// only the current one.
			CultureInfo.DefaultThreadCurrentCulture = tCulture;
			CultureInfo.DefaultThreadCurrentUICulture = tCulture;

			Skins.AplicationSkin();

			Application.EnableVisualStyles();
			UserLookAndFeel.Default.SkinName = "The Bezier";

			string tMutexName = Application.ProductName;
			// The mutex name is the product name, so separate processes share it; tIsCreate comes
			// back false when another instance already created it.
			System.Threading.Mutex tMutex = new System.Threading.Mutex(true, tMutexName, out bool tIsCreate);

			if (!tIsCreate)
				MessageBox.Show("O MAXIMUS PDV JÁ ESTA ABERTO.", "MAXIMUS PDV", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
			{
				FrmInicial tFrmInicial = new FrmInicial();
				Application.Run(tFrmInicial);

				if (Geral.UsrValido)
				{
					 Geral.FrmP = new FrmPrincipal();
					Geral.PreparaTela(Geral.FrmP);
					Application.Run(Geral.FrmP);
				}

				// Keeps the mutex referenced until both message loops end, so it cannot be
				// collected and released while the program still runs.
				GC.KeepAlive(tMutex);
			}
		}
	}
}
