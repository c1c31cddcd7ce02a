/*
 * Mediator that only registers the given view under a fixed name.
 */
using UnityEngine;

public class EliteBossResultViewMediator : BaseMediator
{
	public new const string NAME = "EliteBossResultViewMediator";

	public EliteBossResultViewMediator(object view):base(NAME,view)
	{

	}
}
