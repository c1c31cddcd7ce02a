/*
 * Shared base for battle-screen view wrappers built around a Transform.
 */
using UnityEngine;

public abstract class AbstractBattleGameObject : AbstractViewGameObject {

    public AbstractBattleGameObject(Transform trans) : base(trans) {
	
	}
	
}
