/*
 * Small shared enumerations: width/height, three language codes with fixed short values, message
 * kinds, and four master-page choices.
 */
namespace RAD.BaseClass
{
    public enum Dimensions
    {
        Width,
        Height
    }
    public enum setLang : short
    {
        en = 0,
        fa = 1,
        fr = 2
    }
    public enum MessageType
    {
        Error,
        Warning,
        FinalAction
    }
    public enum MasterPageColection : short
    {
        Rad01,
        Rad02,
        Rad03,
        Rad04
    }
}
