/*
 * Int-backed enum with four explicitly numbered values, 0 to 3.
 */
namespace SyviRia.Dalberio.ViewModel.Item
{
    public enum ResponsavelType
    {
        Pai = 0,
        Mae = 1,
        Academico = 2,
        Financeiro = 3
    }
}
