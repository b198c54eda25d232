/*
 * Base of server responses; subclass constructors set _type, exposed read-only through Type.
 */
namespace DalvaTo.Chat.Common
{
    public abstract class ResponseData
    {
        protected ResponseDataType _type;
        public ResponseDataType Type { get { return _type; } }
    }
}
