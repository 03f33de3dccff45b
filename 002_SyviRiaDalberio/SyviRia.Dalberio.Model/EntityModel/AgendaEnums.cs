namespace SyviRia.Dalberio.Model.EntityModel
{
    /// <summary>
    /// Emoticon de resposta de uma ação da agenda (valor gravado em IntegerValue)
    /// </summary>
    public enum AgendaEmoticon
    {
        Happy = 0,
        Sad = 1,
        Neutral = 2
    }

    /// <summary>
    /// Tipo de ação de um evento da agenda
    /// </summary>
    public enum AgendaTipoAcao
    {
        TextoCurto,
        TextoLongo,
        Data,
        Hora,
        Emoticon,
        Numero,
        YesOrNo
    }
}
