/*
 * Base of client requests; subclass constructors set _type, read through Type.
 */
namespace DalvaTo.Chat.Common
{
    public abstract class RequestData
    {
        protected RequestDataType _type;
        public RequestDataType Type { get { return _type; } }
    }
}
