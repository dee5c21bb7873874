/// <summary>
/// The start option that SelectionPanel raises in its PageEventArgs.
/// </summary>
public enum PageKind {
    Label,
    Barcode
}
