namespace Talberix.KSeF.Communication.Invoice
{
    /// <summary>
    /// Rola podmiotu w wyszukiwaniu faktur (v1)
    /// </summary>
    public enum SubjectTypeType
    {
        subject1,
        subject2,
        subject3,
        subjectAuthorized
    }
}
