namespace SyviRia.Lib.Xamarin.Model
{
    public enum RMSOAuthTypeEnum
    {
        Google = 1,
        Facebook = 2
    }

    public static class RMSOAuthType
    {
        /// <summary>Provedor OAuth a partir do código gravado no usuário.</summary>
        public static RMSOAuthTypeEnum Enum(int oAuthType)
        {
            return (RMSOAuthTypeEnum)oAuthType;
        }
    }
}
