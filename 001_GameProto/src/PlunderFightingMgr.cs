/*
 * Runs a plunder battle between two squads of MapObjects and reports the winning camp.
 * StartFighting fills the squads and targets each unit at the nearest opposing one; after that the
 * class reacts to unit events: a target's death causes retargeting, a unit's own death removes it
 * from its squad, and each finished death animation re-checks the result. A decisive result clears
 * the squads and raises Event_OnEndOfFighting. The fighting flag is static.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlunderFightingMgr : MonoBehaviour {
	public static PlunderFightingMgr Instance;

	/// <summary>
	/// Raised with the winner after the fighting flag is reset, so a handler may start a new fight.
	/// </summary>
	public Action<FightingCamp> Event_OnEndOfFighting;

	private List<MapObject> playerSquad = new List<MapObject>();
	private List<MapObject> enemySquad = new List<MapObject>();

	public List<MapObject> PlayerSquad { get { return playerSquad; } }
	public List<MapObject> EnemySquad { get { return enemySquad; } }

	private static bool isFighting = false;
	public static bool IsFighting { get { return isFighting; } }

	public static Color Player_Color = new Color(88.0f / 255.0f, 114.0f / 255.0f, 233.0f / 255.0f);
	public static Color Enemy_Color = new Color(175.0f / 255.0f, 36.0f / 255.0f, 46.0f / 255.0f, 255.0f / 255.0f);

	public enum FightingCamp {
		None,
		PlayerCamp,
		EnemyCamp,
		NeutralCamp
	}

	private void Awake() {
		Instance = this;
	}

	public void StartFighting(List<MapObject> player, List<MapObject> enemy) {
		if (isFighting) return;

		playerSquad.Clear();
		enemySquad.Clear();

		isFighting = true;

		// No enemies means an instant player win, raised without the battle animation, squad setup
		// or event bindings.
		if(enemy.Count == 0) {
			isFighting = false;
			EndEvent(FightingCamp.PlayerCamp);
			return;
		}

		PlunderMgr.Instance.EnterFightingAnimation();

		playerSquad.AddRange(player);
		enemySquad.AddRange(enemy);
		MatchingCombatUnit();
	}

	public void SummonMonsterToAttack(Vector2 position, PlunderLineUpData data) {
		if (PlunderInProgressModel.PlunderProgressState == PlunderInProgressUIState.BattlePeriod) {
			IncreaseCombatUnit(data.monsterObject);
		}
	}

	public void ClearCombatUnit() {
		isFighting = false;

		for (int i = 0; i < playerSquad.Count; i++) {
			playerSquad[i].RecycleHpSlider();
			playerSquad[i].Event_DeathAnimationFinish -= Response_JudgeFightingOver;
			UnbindEvent(playerSquad[i]);
		}

		playerSquad.Clear();

		for (int i = 0; i < enemySquad.Count; i++) {
			enemySquad[i].RecycleHpSlider();
			enemySquad[i].Event_DeathAnimationFinish -= Response_JudgeFightingOver;
			UnbindEvent(enemySquad[i]);
		}

		enemySquad.Clear();
	}

	private void MatchingCombatUnit() {
		foreach (MapObject po in playerSquad) {
			BindEvent(po);
			BindHPSlider(po, Player_Color);
			po.TargetObject = MatchingAttackTargetForOne(po, enemySquad);
		}

		foreach (MapObject eo in enemySquad) {
			eo.gameObject.SetActive(true);
			BindEvent(eo);
			BindHPSlider(eo, Enemy_Color);
			eo.TargetObject = MatchingAttackTargetForOne(eo, playerSquad);
		}
	}

	/// <summary>
	/// Nearest unit in list, or null when the list is empty. The &lt;= test lets the last of
	/// equally close units win: with distances 3, 5, 3 the third is chosen.
	/// </summary>
	protected MapObject MatchingAttackTargetForOne(MapObject combat, List<MapObject> list) {
		MapObject result = null;

		if (list.Count > 0) {
			result = list[0];
			foreach (MapObject po in list) {
				if (Vector3.Distance(combat.transform.position, po.transform.position) <= Vector3.Distance(combat.transform.position, result.transform.position)) {
					result = po;
				}
			}
		}

		return result;
	}

	/// <summary>
	/// The flag stays true only if no unit in PlunderMgr.playerCampList has HP above zero, an empty
	/// list included; that enemy win is checked first. Otherwise an empty enemySquad is a player
	/// win, and anything else means the fight continues.
	/// </summary>
	protected FightingCamp CalculateFightingResult() {
		bool playerCampAlive = true;

		foreach (MapObject po in PlunderMgr.playerCampList) {
			if (po.CurrentHP > 0) {
				playerCampAlive = false;
				break;
			}
		}

		if (playerCampAlive) {
			return FightingCamp.EnemyCamp;
		} else if (enemySquad.Count == 0) {
			return FightingCamp.PlayerCamp;
		}
		return FightingCamp.None;
	}

	/// <summary>
	/// Adds a summoned unit mid-fight and targets it; enemies holding no target, as after the
	/// player squad emptied, are retargeted now that a player unit exists.
	/// </summary>
	private void IncreaseCombatUnit(MapObject combat) {
		playerSquad.Add(combat);
		BindEvent(combat);
		BindHPSlider(combat, Player_Color);
		combat.TargetObject = MatchingAttackTargetForOne(combat, enemySquad);

		for (int i = 0; i < enemySquad.Count; i++) {
			if (enemySquad[i].TargetObject == null) {
				enemySquad[i].TargetObject = MatchingAttackTargetForOne(enemySquad[i], playerSquad);
			}
		}
	}

	private void BindEvent(MapObject item) {
		item.Event_AttackTargetDead += Response_AttackTagetDead;
		item.Event_SelfDeadBeforAnimation += Response_SelfDead;
		item.Event_DeathAnimationFinish += Response_JudgeFightingOver;
	}

	/// <summary>
	/// The death-animation handler is kept so the result is still checked after the animation ends;
	/// that handler unsubscribes itself.
	/// </summary>
	private void UnbindEvent(MapObject item) {
		item.Event_AttackTargetDead -= Response_AttackTagetDead;
		item.Event_SelfDeadBeforAnimation -= Response_SelfDead;
	}

	private void Response_JudgeFightingOver(MapObject item) {
		item.Event_DeathAnimationFinish -= Response_JudgeFightingOver;

		if (!isFighting) return;

		FightingCamp result = CalculateFightingResult();

		if (result == FightingCamp.EnemyCamp || result == FightingCamp.PlayerCamp) {
			ClearCombatUnit();
			EndEvent(result);
		}
	}

	private void RemoveCombatUnitFromSystem(MapObject item) {
		if (playerSquad.Contains(item)) {
			playerSquad.Remove(item);
		} else if (enemySquad.Contains(item)) {
			enemySquad.Remove(item);
		}
	}

	/// <summary>
	/// Removing the unit at death keeps enemySquad.Count current by the time its death animation
	/// finishes and the result is computed.
	/// </summary>
	private void Response_SelfDead(MapObject item) {
		UnbindEvent(item);
		RemoveCombatUnitFromSystem(item);
	}

	private void Response_AttackTagetDead(MapObject item) {
		if (playerSquad.Contains(item)) {
			item.TargetObject = MatchingAttackTargetForOne(item, enemySquad);
		} else if (enemySquad.Contains(item)) {
			item.TargetObject = MatchingAttackTargetForOne(item, playerSquad);
		}
	}

	private void EndEvent(FightingCamp result) {
		if (Event_OnEndOfFighting != null) {
			Event_OnEndOfFighting(result);
		}
	}

	protected void BindHPSlider(MapObject item, Color color) {
		if(item != null) {
			item.PlunderBindHpSlider(color);
		}
	}
}
