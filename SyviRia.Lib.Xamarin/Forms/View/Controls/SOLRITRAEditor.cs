using System;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Editor que limita o número de linhas (<see cref="MaxLines"/>, -1 sem limite) e informa linhas e altura de linha.
    /// </summary>
    public class SOLRITRAEditor : Editor
    {
        public SOLRITRAEditor()
        {
            TextChanged += (s, e) =>
            {
                string[] lines = (e.NewTextValue ?? string.Empty).Split('\n');
                if (MaxLines > 0 && lines.Length > MaxLines)
                    Text = string.Join("\n", lines, 0, MaxLines);
            };
        }

        public static SOLRITRAEditor Control => new SOLRITRAEditor();

        public int MaxLines { get; set; } = -1;

        /// <summary>Linhas do texto (ao menos 1).</summary>
        public int NumberOfLines => string.IsNullOrEmpty(Text) ? 1 : Text.Split('\n').Length;

        /// <summary>Altura de uma linha no tamanho de fonte atual.</summary>
        public double LineHeight => Math.Ceiling((FontSize > 0 ? FontSize : 14) * 1.2);
    }
}
