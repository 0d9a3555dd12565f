namespace Pyramid2KsefXml.WPF.Dialog
{
    /// <summary>
    /// Funkcja wykonywana po wyjściu z TextBoxa
    /// Argument: nowa wartość pola
    /// Funkcja zwrotna: uaktualniona wartość (lub null dla braku zmian)
    /// </summary>
    public delegate object? AfterValueEntered(string value, DialogWindow dialogWindow);
}
