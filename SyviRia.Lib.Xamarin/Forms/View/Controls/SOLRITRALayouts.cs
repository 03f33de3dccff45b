using System;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>Lista de grupos expansíveis.</summary>
    public class SOLRITRAExpandableListView : ListView
    {
    }

    public class SOLRITRACollectionView : CollectionView
    {
    }

    /// <summary>Área de edição de um item.</summary>
    public class SOLRITRAEditableView : StackLayout
    {
    }

    /// <summary>
    /// Grade clicável: um toque dispara <see cref="SingleTapHandler"/>; o toque longo (reconhecido pela plataforma) dispara <see cref="LongTapHandler"/>.
    /// </summary>
    public class SOLRITRAClickableGrid : Grid
    {
        public event Action SingleTapHandler;
        public event Action LongTapHandler;

        public SOLRITRAClickableGrid()
        {
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.Tapped += (s, e) => SingleTapHandler?.Invoke();
            GestureRecognizers.Add(tap);
        }

        /// <summary>Chamado pela plataforma num toque longo.</summary>
        public void OnLongTap()
        {
            LongTapHandler?.Invoke();
        }
    }
}
