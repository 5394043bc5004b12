/*
 * Drives one enemy. It shows one body variant by switching child renderers on and off by name,
 * fires at the player on a timer through the main camera's MoveController, and on ReceiveShoot
 * rolls a loot drop and switches to a death animation before deactivating. Start seeds the cover
 * state, the first shot time and the ammo count. Update then runs either a death branch or the
 * shooting state machine, whose progress lives in timeNextShoot, wasCovered, wasShooting, ammoAct
 * and the animation flags. A nothingProbability of exactly 0.75 selects the variant built on
 * "base" with an arming step; any other value selects the "jambes" variant with a four-step firing
 * cycle.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class IA : MonoBehaviour
{
    public float timeBeforeShootOnSpawn;
    public float timeBetweenShoot;
    public bool shootOnCover;
    /* The IA won't shoot on the player right after he's uncovered if his was covered. */
    /* This is the time in seconds before the IA shoots on the player just after he uncovered. */
    public float timeBeforeShootOnUncover;
    /// <summary>
    /// Delay in seconds after the last round of a magazine before the next shot; it is only used
    /// when needReload is true.
    /// </summary>
    public float reloadTime;
    /* If needReload is false, the IA never reloads. */
    public bool needReload;
    /* Number of bullets before a reload. He shoot infinitely if ammo == 0. */
    public int ammo;
    /* Name of the sound that the IA produce when he's shooting. */
    /* If he needs to reload, he shoots ammo times, then reloads. */
    public string shootSound;
    /* Name of the sound that the IA produce when he begins to shoot. */
    public string beginFireSound;
    /* Name of the sound that the IA produce when he stops to shoot. */
    public string stopFireSound;
    /* Name of the sound that on his loading bullets. */
    public string reloadSound;
    /* Probability to spawn. */
    public float probability;

    /// <summary>
    /// Candidate drops rolled in ReceiveShoot. Each entry's munitions prefab needs a Munitions
    /// component whose weaponName matches a non-secondary Weapon under the main camera, or the
    /// dictionary lookup throws.
    /// </summary>
    public List<MunitionsLoot> munitionsLoot;
    /// <summary>
    /// One entry is picked at random in Start and posted with every shot; if the list is empty,
    /// sound stays unset.
    /// </summary>
    public List<string> sounds;

    /// <summary>
    /// Rounds left before a reload, refilled from ammo. If it starts at 0 it goes negative on the
    /// first shot and never reaches 0 again, so no reload ever happens.
    /// </summary>
    private int ammoAct;
    /// <summary>
    /// Time.time at or after which Update may fire. Shots, reloads, arming and uncovering all push
    /// it forward.
    /// </summary>
    private float timeNextShoot;
    /// <summary>
    /// Cover state from the previous living frame, used to catch the frame on which the player
    /// leaves cover.
    /// </summary>
    private bool wasCovered;
    /// <summary>
    /// True from the first shot of a burst until the stop sound, so beginFireSound is posted once
    /// per burst.
    /// </summary>
    private bool wasShooting;
    private MoveController moveController;
    private string sound;
    /// <summary>
    /// Progress through the Tir1 to Tir4 cycle of the jambes variant; all three flags are cleared
    /// after Tir4.
    /// </summary>
    private bool anim1played;
    private bool anim2played;
    private bool anim3played;
    /// <summary>
    /// Keeps Mort from restarting on every frame of the death branch.
    /// </summary>
    private bool mortPlayed;
    /// <summary>
    /// Set at the end of ReceiveShoot. It switches Update to the death branches and makes
    /// ReceiveShoot ignore later hits.
    /// </summary>
    private bool isDead;
    /// <summary>
    /// Set when the base variant plays Armement1. While it is set, that variant skips arming and
    /// shoots as soon as timeNextShoot is reached.
    /// </summary>
    private bool armement1played;
    public Transform prefab;

    /// <summary>
    /// A value of exactly 0.75 selects the base variant here and in Update; in ReceiveShoot the
    /// value also scales the weight of dropping nothing.
    /// </summary>
    public float nothingProbability = 1;
    /// <summary>
    /// Chance that a shot hits. Random.value lies in 0 to 1 inclusive, so the default of 1 always
    /// hits.
    /// </summary>
    public float probabilityTouch = 1;

    private void Start ()
    {
        // Requires a MoveController on the main camera; every cover check and every hit on the
        // player goes through it.
        moveController = Camera.mainCamera.GetComponent<MoveController>();
        wasCovered = moveController.IsCover();
        timeNextShoot = Time.time + timeBeforeShootOnSpawn;
        ammoAct = ammo;
		if(sounds.Count > 0) {
			sound = sounds[UnityEngine.Random.Range(0, sounds.Count)];
		}




        // Walks four levels of children and enables only the named parts of the base variant,
        // hiding every other renderer at those levels; each visited child must have a renderer.
        if(nothingProbability == 0.75f) {
            foreach(Transform c in transform) {



                if(c.name == "base") {
                    c.renderer.enabled = true;
                } else {
                    c.renderer.enabled = false;
                }

                foreach(Transform c2 in c) {

                    if(c2.name == "tronc") {
                        c2.renderer.enabled = true;
                    } else {
                        c2.renderer.enabled = false;
                    }

                    foreach(Transform c3 in c2) {

                        if(c3.name == "bras_gauche" || c3.name == "bras_droite" || c3.name == "tete_normale") {
                            c3.renderer.enabled = true;
                        } else {
                            c3.renderer.enabled = false;
                        }

                        foreach(Transform c4 in c3) {

                            if(c4.name == "main_gauche" || c4.name == "main_droite") {
                                c4.renderer.enabled = true;
                            } else {
                                c4.renderer.enabled = false;
                            }



                        }

                    }

                }


            }

            // The appearance animation plays at double speed and stops any other animation.
            animation["Apparition"].speed = 2;
            animation.Play("Apparition", PlayMode.StopAll);
        } else {
            // Same four-level walk for the jambes variant, with jambes at the top and tete in
            // place of tete_normale.
            foreach(Transform c in transform) {



                if(c.name == "jambes") {
                    c.renderer.enabled = true;
                } else {
                    c.renderer.enabled = false;
                }

                foreach(Transform c2 in c) {

                    if(c2.name == "tronc") {
                        c2.renderer.enabled = true;
                    } else {
                        c2.renderer.enabled = false;
                    }

                    foreach(Transform c3 in c2) {

                        if(c3.name == "bras_gauche" || c3.name == "bras_droite" || c3.name == "tete") {
                            c3.renderer.enabled = true;
                        } else {
                            c3.renderer.enabled = false;
                        }

                        foreach(Transform c4 in c3) {

                            if(c4.name == "main_gauche" || c4.name == "main_droite") {
                                c4.renderer.enabled = true;
                            } else {
                                c4.renderer.enabled = false;
                            }



                        }

                    }

                }


            }
            animation["Apparition"].speed = 2;
            animation.Play("Apparition", PlayMode.StopAll);
        }
    }

    private void Update ()
    {
        // Cover only counts when shootOnCover is false; when it is set, the enemy keeps firing at
        // a covered player.
        bool isCovered = !shootOnCover && moveController.IsCover();

        // The death branches run every frame after ReceiveShoot. Visibility is reapplied each
        // time, Mort starts once through mortPlayed, and the object deactivates on the first frame
        // with no animation playing.
        if(isDead && nothingProbability == 0.75f) {
            foreach(Transform c in transform) {



                if(c.name == "base") {
                    c.renderer.enabled = true;
                } else {
                    c.renderer.enabled = false;
                }

                foreach(Transform c2 in c) {

                    // The dead base variant shows tronc3 and tete_peur under base and hides every
                    // level below them.
                    if(c2.name == "tronc3" || c2.name == "tete_peur") {
                        c2.renderer.enabled = true;
                    } else {
                        c2.renderer.enabled = false;
                    }

                    foreach(Transform c3 in c2) {
                        c3.renderer.enabled = false;

                        foreach(Transform c4 in c3) {
                            c4.renderer.enabled = false;
                        }

                    }

                }


            }

            if(!mortPlayed) {
                mortPlayed = true;
                animation.Play("Mort", PlayMode.StopAll);
            }

            if(!animation.isPlaying) {
                gameObject.SetActiveRecursively(false);
            }


        } else if(isDead && nothingProbability != 0.75f) {
            foreach(Transform c in transform) {



                if(c.name == "jambes") {
                    c.renderer.enabled = true;
                } else {
                    c.renderer.enabled = false;
                }

                foreach(Transform c2 in c) {

                    if(c2.name == "troncarme_3") {
                        c2.renderer.enabled = true;
                    } else {
                        c2.renderer.enabled = false;
                    }

                    foreach(Transform c3 in c2) {

                        if(c3.name == "tete_peur") {
                            c3.renderer.enabled = true;
                        } else {
                            c3.renderer.enabled = false;
                        }

                        foreach(Transform c4 in c3) {
                            c4.renderer.enabled = false;
                        }

                    }

                }


            }

            if(!mortPlayed) {
                mortPlayed = true;
                animation.Play("Mort", PlayMode.StopAll);
            }

            if(!animation.isPlaying) {
                gameObject.SetActiveRecursively(false);
            }

        } else {
            if(!isCovered) {
                // No shot is fired on the frame the player leaves cover. Max keeps a shot already
                // scheduled later, such as one waiting on a reload, from being brought forward.
                if(wasCovered) {
                    //Si le joueur était à couvert alors qu'il n"est plus à couvert
                    //L'IA peut désormais tiré sur lui
                    timeNextShoot = Mathf.Max(timeNextShoot, Time.time + timeBeforeShootOnUncover);
                } else if(Time.time >= timeNextShoot - 0.25f && nothingProbability == 0.75f && !armement1played) {
                    // The base variant arms once timeNextShoot is within 0.25 s. This pose shows
                    // base, tete_colere and tronc2 and hides every renderer below them.
                    foreach(Transform c in transform) {



                        if(c.name == "base" || c.name == "tete_colere" || c.name == "tronc2") {
                            c.renderer.enabled = true;
                        } else {
                            c.renderer.enabled = false;
                        }

                        foreach(Transform c2 in c) {
                            c2.renderer.enabled = false;

                            foreach(Transform c3 in c2) {
                                c3.renderer.enabled = false;

                                foreach(Transform c4 in c3) {
                                    c4.renderer.enabled = false;
                                }

                            }

                        }


                    }

                    animation["Armement1"].speed = 5;
                    animation.Play("Armement1", PlayMode.StopAll);
                    armement1played = true;

                    // Example: with timeNextShoot 10 and timeBetweenShoot 2, arming starts at 9.75
                    // and resets timeNextShoot to 11.75, so the shot comes a full interval after
                    // arming.
                    timeNextShoot = Time.time + timeBetweenShoot;
                } else if(Time.time >= timeNextShoot) {
                    // The begin sound plays once per burst; the flag is cleared when the magazine
                    // empties or the player takes cover.
                    if(!wasShooting) {
                        AkSoundEngine.PostEvent(beginFireSound, gameObject);
                        wasShooting = true;
                    }

                    // The next shot is timed from now, so a late frame delays later shots instead
                    // of bunching them together.
                    timeNextShoot = Time.time + timeBetweenShoot;
                    AkSoundEngine.PostEvent(shootSound, gameObject);

                    AkSoundEngine.PostEvent(sound, gameObject);


                    // Hit roll. A miss plays no animation, leaves armement1played set and skips
                    // BeShooted.
                    if(UnityEngine.Random.value <= probabilityTouch) {
                        if(nothingProbability == 0.75f) {
                            foreach(Transform c in transform) {





                                if(c.name == "base" || c.name == "tete_colere") {
                                    c.renderer.enabled = true;
                                } else {
                                    c.renderer.enabled = false;
                                }

                                foreach(Transform c2 in c) {

                                    if(c2.name == "tronc3") {
                                        c2.renderer.enabled = true;
                                    } else {
                                        c2.renderer.enabled = false;
                                    }

                                    foreach(Transform c3 in c2) {
                                        c3.renderer.enabled = false;

                                        foreach(Transform c4 in c3) {
                                            c4.renderer.enabled = false;
                                        }

                                    }

                                }


                            }
                            // On every hit the base variant plays Tir1 followed by Tir2, then
                            // clears armement1played so the next shot arms again.
                            animation.Play("Tir1", PlayMode.StopAll);
                            animation.PlayQueued("Tir2");
                            armement1played = false;

                        } else if(!anim1played) {
                            // The jambes variant moves one step per hit: Tir1 on the first hit,
                            // then Tir2, Tir3 and Tir4 on later hits, but only if no animation is
                            // still playing. A hit that lands while one plays changes no animation
                            // but still calls BeShooted.
                            foreach(Transform c in transform) {





                                if(c.name == "jambes" || c.name == "tronctir_1" || c.name == "tete_colere") {
                                    c.renderer.enabled = true;
                                } else {
                                    c.renderer.enabled = false;
                                }

                                foreach(Transform c2 in c) {
                                    c2.renderer.enabled = false;

                                    foreach(Transform c3 in c2) {
                                        c3.renderer.enabled = false;

                                        foreach(Transform c4 in c3) {
                                            c4.renderer.enabled = false;
                                        }

                                    }

                                }


                            }
                            animation.Play("Tir1", PlayMode.StopAll);
                            anim1played = true;
                        } else if(!anim2played && anim1played && !animation.isPlaying) {
                            foreach(Transform c in transform) {





                                if(c.name == "jambes" || c.name == "tronctir_2" || c.name == "tete_colere") {
                                    c.renderer.enabled = true;
                                } else {
                                    c.renderer.enabled = false;
                                }

                                foreach(Transform c2 in c) {
                                    c2.renderer.enabled = false;

                                    foreach(Transform c3 in c2) {
                                        c3.renderer.enabled = false;

                                        foreach(Transform c4 in c3) {
                                            c4.renderer.enabled = false;
                                        }

                                    }

                                }


                            }

                            animation.PlayQueued("Tir2");
                            anim2played = true;
                        } else if(!anim3played && anim2played && anim1played && !animation.isPlaying) {
                            foreach(Transform c in transform) {





                                if(c.name == "jambes" || c.name == "tronctir_3" || c.name == "tete_colere") {
                                    c.renderer.enabled = true;
                                } else {
                                    c.renderer.enabled = false;
                                }

                                foreach(Transform c2 in c) {
                                    c2.renderer.enabled = false;

                                    foreach(Transform c3 in c2) {
                                        c3.renderer.enabled = false;

                                        foreach(Transform c4 in c3) {
                                            c4.renderer.enabled = false;
                                        }

                                    }

                                }


                            }

                            animation.PlayQueued("Tir3");
                            anim3played = true;
                        } else if(anim3played && anim2played && anim1played && !animation.isPlaying) {
                            // After Tir4 the pose returns to tronctir_1 and all three flags clear,
                            // so the next hit starts the cycle again with Tir1.
                            foreach(Transform c in transform) {





                                if(c.name == "jambes" || c.name == "tronctir_1" || c.name == "tete_colere") {
                                    c.renderer.enabled = true;
                                } else {
                                    c.renderer.enabled = false;
                                }

                                foreach(Transform c2 in c) {
                                    c2.renderer.enabled = false;

                                    foreach(Transform c3 in c2) {
                                        c3.renderer.enabled = false;

                                        foreach(Transform c4 in c3) {
                                            c4.renderer.enabled = false;
                                        }

                                    }

                                }


                            }

                            animation.PlayQueued("Tir4");
                            anim1played = anim2played = anim3played = false;
                            armement1played = false;

                        }

                        // Reports the hit to the player's MoveController on every successful roll,
                        // whichever animation ran.
                        moveController.BeShooted();
                    }

                    // Example: ammo 3 makes ammoAct 2, 1, then 0 over three shots. The third shot
                    // ends the burst, refills ammoAct to 3 and waits reloadTime instead of
                    // timeBetweenShoot.
                    if(needReload) {
                        if((ammoAct -= 1) == 0) {
                            AkSoundEngine.PostEvent(stopFireSound, gameObject);
                            wasShooting = false;
                            AkSoundEngine.PostEvent(reloadSound, gameObject);
                            ammoAct = ammo;
                            timeNextShoot = Time.time + reloadTime;
                        }
                    }
                }
            } else if(wasShooting) {
                // The player took cover mid-burst, so the stop sound plays once and the next
                // uncover begins a new burst.
                wasShooting = false;
                AkSoundEngine.PostEvent(stopFireSound, gameObject);
            }

            // Stored after the checks so the next frame can detect a change from covered to open.
            wasCovered = isCovered;
        }

    }

    private void ReceiveShoot ()
    {
        // Disabled instances, including IASelector candidates that were not picked, ignore hits,
        // and a second hit on a dead one does nothing.
        if(!enabled) return;
        if(isDead) return;

        AkSoundEngine.PostEvent("Play_ennemi_dead", gameObject);

        var weaponDict = new Dictionary<string, Weapon>();
        float averageRatioShooted = 0;
        int ratioDenominator = 0;
        int ammoStockNum = 0;
        int ammoNum = 0;
        var weapons = Camera.mainCamera.gameObject.GetComponentsInChildren<Weapon>();
        foreach(var weapon in weapons) {
            if(weapon.isSecondWeapon) continue;
            weaponDict[weapon.weaponName] = weapon;
            // ammoStockNum counts weapons with stock left; ammoNum counts weapons with either
            // stock or loaded ammo. A later weapon with the same weaponName replaces an earlier
            // one in the dictionary.
            if(weapon.ammoStock != 0) {
                ammoStockNum += 1;
                ammoNum += 1;
            } else if(weapon.ammo != 0) {
                ammoNum += 1;
            }
        }
        // Each loot's ratio grows with its weapon's ammoShooted measured against ammoCapacity
        // times the loot probability; the mean is taken over all loot entries.
        foreach(MunitionsLoot ml in munitionsLoot) {
            var weapon = weaponDict[ml.munitions.GetComponent<Munitions>().weaponName];
            averageRatioShooted += (weapon.ammoShooted / (weapon.ammoCapacity * ml.probability) + 1);
            ratioDenominator += 1;
        }
        float averageRatio = averageRatioShooted / ratioDenominator;
        float maxSum = 0;
        float maxRatioSum = 0;
        Dictionary<MunitionsLoot, float> weightedProb = new Dictionary<MunitionsLoot, float>();
        foreach(MunitionsLoot ml in munitionsLoot) {
            maxSum += ml.probability;
            var weapon = weaponDict[ml.munitions.GetComponent<Munitions>().weaponName];
            float ratio = (weapon.ammoShooted / (weapon.ammoCapacity * ml.probability) + 1);
            // The weight factor is the mean over the loot's own ratio, clamped to 0.5 to 3, so a
            // loot whose ratio is above the mean is weighted down. Example: two loots of
            // probability 0.5 with ratios 3 and 1 give a mean of 2, factors 0.67 and 2, and
            // weights 0.33 and 1.
            float computedAverageRatio = Mathf.Min(3, Mathf.Max(0.5f, averageRatio / ratio));
            weightedProb[ml] = computedAverageRatio * ml.probability;
            maxRatioSum += computedAverageRatio * ml.probability;
        }

        AkSoundEngine.PostEvent(stopFireSound, gameObject);

        // The no-drop share starts as nothingProbability scaled by how much the weighting changed
        // the total; with the example above, 1 × 1.33 / 1 gives 1.33.
        float nullProba = nothingProbability * maxRatioSum / maxSum;
        // The divisor is 1 plus 3 for each scarcity sign: fewer than two weapons with any ammo,
        // fewer than two with stock, and none with stock. It can only be 1, 4, 7 or 10, and 10
        // (fewer than two with ammo and none with stock) removes the no-drop share entirely.
        int tooMuchCheck = 1;
        if(ammoNum < 2) {
            tooMuchCheck += 3;
        }
        if(ammoStockNum < 2) {
            tooMuchCheck += 3;
        }
        if(ammoStockNum == 0) {
            tooMuchCheck += 3;
        }
        if(tooMuchCheck > 7) {
            nullProba = 0;
        } else {
            nullProba /= tooMuchCheck;
        }
        maxRatioSum += nullProba;
        // Draws over the loot weights plus the no-drop share. The loop picks the first loot whose
        // running subtraction drops below zero; a draw landing in the trailing share drops
        // nothing. Example: weights 0.33 and 1 plus a no-drop share of 0.33 give a total of 1.67,
        // and a draw of 0.5 picks the second loot.
        float probGuess = UnityEngine.Random.Range(0.0f, maxRatioSum);
        foreach(MunitionsLoot ml in munitionsLoot) {
            probGuess -= weightedProb[ml];
            if(probGuess < 0) {
                // The drop goes to a randomly chosen side cover of the player's current waypoint,
                // which must be a SceneWaypoint for the cast to succeed.
                var mainWaypoint = (SceneWaypoint)Camera.mainCamera.GetComponent<MoveController>().GetCurrentWaypoint();
                var isRight = UnityEngine.Random.value > 0.5;
                var cover = isRight ? mainWaypoint.rightCover : mainWaypoint.leftCover;
                var munitions = ((GameObject)Instantiate(ml.munitions)).GetComponent<Munitions>();
                munitions.isRight = isRight;
                munitions.transform.parent = cover.transform;
                // Drops stack 60 units apart. The count is taken after parenting, so the new drop
                // is part of it.
                munitions.y = cover.GetComponentsInChildren<Munitions>().Length * 60;
                break;
            }
        }

        // Removing the rigidbody and setting isDead hand control to the death branch of Update
        // from the next frame on.
        UnityEngine.Object.Destroy(gameObject.rigidbody);
        isDead = true;
    }
}
