/*
 * Handles the register-cycle reply by deserializing it and ignoring any deserialization error. It
 * then ends the loading indicator keyed by SkillCommand.LOADING_NAME.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.IO;
using ProtoBuf;
using Activity;

public class RegestDayCommand : MacroCommand
{
    public static string LOADING_NAME = "RegestDayCommand";
    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        Packet packet = notification.Body as Packet;
        Stream stream = packet.generateStream();

        // The empty catch lets the loading end run even when the stream cannot be deserialized.
        try
        {
            HPRegisterCycleRet hp = Serializer.Deserialize<HPRegisterCycleRet>(stream);
        }
        catch (System.Exception)
        {

        }
        LoadingMCManager.Instance.EndLoading(SkillCommand.LOADING_NAME);
    }
}
