/*
 * Abstract base for the mail commands GetMailList and MailCommand; it adds no behavior of its own.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
/// <summary>
/// 邮件管理
/// </summary>
public abstract class AbstractMailCommand : BaseCommand
{
	protected AbstractMailCommand() : base()
	{
	}
}
