/*
 * Completion and validity states a question can be in.
 */
namespace Quavivex.UI.Enums
{
    enum QuestionStatus
    {
        NotComleted,
        Valid,
        NotValid,
    }
}
