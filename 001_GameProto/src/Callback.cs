/*
 * Callback signature giving the message id, the protobuf IMessage response and a success flag.
 */
using Google.Protobuf;

public delegate void Callback(int msgID, IMessage response, bool isSucceed);
