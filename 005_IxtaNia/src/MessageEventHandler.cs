/*
 * Event delegate taking the sender and a MessageEventArgs payload.
 */
namespace IxtaNia;

internal delegate void MessageEventHandler(object sender, MessageEventArgs e);
