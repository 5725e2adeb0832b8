/*
 * Contract for messages that carry a settable reference to their publisher.
 */
namespace Valralio.Shared.PublishSubscribe
{
    public interface IMessage
    {
        object Publisher { get; set; }

    }
}
