using System.Collections.Generic;
using System.Linq;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Extensões de coleção usadas pelas view models do financeiro (carteira digital, pagamento automático):
    /// AddRange em coleções observáveis e IsNullOrEmpty em listas.
    /// </summary>
    public static class ColecaoExtensions
    {
        public static void AddRange<T>(this ICollection<T> colecao, IEnumerable<T> itens)
        {
            if (colecao == null || itens == null)
                return;

            foreach (var item in itens.ToList())
                colecao.Add(item);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> colecao)
        {
            return colecao == null || !colecao.Any();
        }
    }
}
