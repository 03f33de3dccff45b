/*
 * Android implementation of IEduTrackingAthorization that adds no members.
 */
using SyviRia.Dalberio.Helpers;

namespace SyviRia.Dalberio.Droid.Implementations.Helpers
{
    public class EduTrackingAthorization_Android : IEduTrackingAthorization
    {
    }
}
