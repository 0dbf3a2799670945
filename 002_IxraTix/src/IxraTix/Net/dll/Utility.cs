namespace IxraTix.Net.dll
{
    /// <summary>
    /// Funzioni di utilità della libreria (richiamata con using static da Parameters).
    /// </summary>
    public static class Utility
    {
    }
}
