using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

/// <summary>The house style of the program's grids.</summary>
public static class ExtensoesGrade
{
    /// <summary>Whole-row selection, no row headers, columns filling the width and alternating row colours.</summary>
    public static void ApplicationVisualStyles(this GridEX grade)
    {
        DataGridView tabela = grade;
        tabela.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        tabela.RowHeadersVisible = false;
        tabela.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        tabela.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 241, 250);
    }
}
