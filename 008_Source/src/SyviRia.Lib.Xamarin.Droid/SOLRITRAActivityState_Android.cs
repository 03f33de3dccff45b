namespace SyviRia.Lib.Xamarin.Droid
{
    /// <summary>
    /// A static flag shared by the whole process. Any code may set it, so readers see the last
    /// write.
    /// </summary>
    public static class SOLRITRAActivityState_Android
    {
        /// <summary>
        /// Se a atividade principal está em primeiro plano (a plataforma a marca como false ao pausar).
        /// </summary>
        public static bool IsShow { get; set; }
    }
}
