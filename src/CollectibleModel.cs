/*
 * Tracks worker progress for three worker types and saves each worker as its own binary file under
 * the persistent data path, named by type, color and slot. GetColor and GetIndex split a flat slot
 * number into the (color, index) pair that both the file names and the lookup tables use. InitOnce
 * writes level-zero workers for every slot. WorkerAddFragment loads a worker, adds fragments,
 * levels it up from the fragment table, refreshes times from the type's table and saves it back.
 * The active character per type is kept in PlayerPrefs instead.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class CollectibleModel : BaseSingleton<CollectibleModel>
{
	public CollectibleModel()
	{
	}

	/// <summary>
	/// Maps a flat slot to its color group: slots 0–3 give 0, 4–6 give 1, 7–8 give 2, and 9 or more
	/// give 3.
	/// </summary>
	private int GetColor(int index)
	{
		if (index < 4)
		{
			return 0;
		}
		if (index < 7)
		{
			return 1;
		}
		if (index < 9)
		{
			return 2;
		}
		return 3;
	}

	/// <summary>
	/// Gives the position within the color group from GetColor, so flat slot 5 becomes index 1 of
	/// color 1. Slot 9 and above all become index 0 of color 3.
	/// </summary>
	private int GetIndex(int index)
	{
		if (index < 4)
		{
			return index;
		}
		if (index < 7)
		{
			return index - 4;
		}
		if (index < 9)
		{
			return index - 7;
		}
		return 0;
	}

	/// <summary>
	/// Overwrites every worker file for types 0–2 and flat slots 0–9 with a fresh level-zero
	/// worker, so it erases any saved progress.
	/// </summary>
	public void InitOnce()
	{
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 10; j++)
			{
				// GetColor and GetIndex run twice per slot so that the generated worker and its
				// file name share the same (color, index) pair.
				Worker blankWorker = this.GenerateWorkerLevelOne(i, this.GetColor(j), this.GetIndex(j));
				CollectibleModel.WorkManSerialize(blankWorker, i, this.GetColor(j), this.GetIndex(j));
			}
			// Adds one fragment to the just-saved color 0, index 0 worker. Its fragment target is
			// workerLevelUpFragments[0,0] = 1, so it rises to level 1 at once and gets a new
			// target of 5. isNew is then cleared and the worker is saved again.
			Worker worker = this.WorkerAddFragment(i, 0, 0, 1);
			worker.isNew = false;
			CollectibleModel.WorkManSerialize(worker, i, 0, 0);
		}
	}

	/// <summary>
	/// Looks a worker up by flat slot and returns null if no save file exists for it.
	/// </summary>
	public Worker GetWorker(int type, int idx)
	{
		return CollectibleModel.WorkManReserialize(type, this.GetColor(idx), this.GetIndex(idx));
	}

	public Worker GetWorker(int type, int color, int index)
	{
		return CollectibleModel.WorkManReserialize(type, color, index);
	}

	/// <summary>
	/// Adds count fragments to a stored worker and returns it after saving. It may cross several
	/// levels in one call: a color 2 worker at level 0 with a target of 1 that gains 4 fragments
	/// becomes level 2 with 1 fragment left over (4−1=3, then 3−2=1, target now 3). Each level
	/// reached marks the worker as new.
	/// </summary>
	public Worker WorkerAddFragment(int type, int color, int index, int count)
	{
		Worker worker = CollectibleModel.WorkManReserialize(type, color, index);
		if (worker == null)
		{
			worker = this.GenerateWorkerLevelOne(type, color, index);
			// A worker with no file is created at level zero, and the first fragment is spent on
			// that. With count 1 it ends with 0 fragments and does not level up.
			count--;
		}
		if (worker != null)
		{
			worker.currentFragmentCount += count;
			while (worker.currentFragmentCount >= worker.totalFragmentCount && worker.level < this.workerLevelUpFragments.GetLength(1) - 1)
			{
				worker.isNew = true;
				worker.currentFragmentCount -= worker.totalFragmentCount;
				worker.level++;
				// The loop stops at the table's last column, so the tables set the level cap.
				worker.totalFragmentCount = this.workerLevelUpFragments[worker.color, worker.level];
				// The times lookup uses the color and index arguments, not the worker's stored
				// fields, so the two must agree with the file being updated.
				switch (worker.type)
				{
				case 0:
					worker.times = this.workerElevatorTimes[color, index, worker.level];
					break;
				case 1:
					worker.times = this.workerStoreTimes[color, index, worker.level];
					break;
				case 2:
					worker.times = this.workerWarehouseTimes[color, index, worker.level];
					break;
				}
			}
			CollectibleModel.WorkManSerialize(worker, type, color, index);
		}
		return worker;
	}

	/// <summary>
	/// Builds an unsaved level-zero worker whose first target comes from column 0 of the fragment
	/// table for its color. Its times value is a fixed per-color starting figure rather than a
	/// value from the time tables.
	/// </summary>
	private Worker GenerateWorkerLevelOne(int type, int color, int index)
	{
		Worker worker = new Worker
		{
			type = type,
			color = color,
			index = index,
			level = 0,
			currentFragmentCount = 0,
			totalFragmentCount = this.workerLevelUpFragments[color, 0]
		};
		// Only the color 0, index 0 worker starts without the new flag.
		if (color == 0 && index == 0)
		{
			worker.isNew = false;
		}
		else
		{
			worker.isNew = true;
		}
		// Colors outside 0–3 keep the default times value. The fragment lookup above would already
		// fail for such a color.
		switch (color)
		{
		case 0:
			worker.times = 1f;
			break;
		case 1:
			worker.times = 1.5f;
			break;
		case 2:
			worker.times = 2f;
			break;
		case 3:
			worker.times = 3f;
			break;
		}
		return worker;
	}

	/// <summary>
	/// Reads the chosen character for a worker type, defaulting to 0 when nothing has been stored.
	/// </summary>
	public int GetActive(int type)
	{
		return PlayerPrefs.GetInt("active_charactor_" + type, 0);
	}

	public void SetActive(int type, int index)
	{
		PlayerPrefs.SetInt("active_charactor_" + type, index);
	}

	/// <summary>
	/// Creates or replaces the file for this (type, color, index) with the binary-serialized
	/// worker. The path does not depend on the worker's own fields.
	/// </summary>
	public static void WorkManSerialize(Worker worker, int type, int color, int index)
	{
		string path = Application.persistentDataPath + "/currentExpeditionItem_" + type + "_" + color + "_" + index;
		FileStream fileStream = new FileStream(path, FileMode.Create);
		if (fileStream != null)
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			binaryFormatter.Serialize(fileStream, worker);
			fileStream.Close();
		}
	}

	/// <summary>
	/// Returns null when no file exists for the key, which WorkerAddFragment treats as a worker not
	/// yet owned.
	/// </summary>
	public static Worker WorkManReserialize(int type, int color, int index)
	{
		Worker result = null;
		string path = Application.persistentDataPath + "/currentExpeditionItem_" + type + "_" + color + "_" + index;
		if (File.Exists(path))
		{
			FileStream fileStream = new FileStream(path, FileMode.Open);
			if (fileStream != null)
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				// The binder limits which types the formatter may restore. A file naming any other
				// type throws SerializationException out of this method.
				binaryFormatter.Binder = new WorkerBinder();
				result = (Worker)binaryFormatter.Deserialize(fileStream);
				fileStream.Close();
			}
		}
		return result;
	}

	// Only types from the game's own assembly may be restored from save files.
	private sealed class WorkerBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = typeof(Worker).Assembly.GetType(typeName);
			if (type != null)
			{
				return type;
			}
			throw new SerializationException("Unexpected type in save data: " + typeName);
		}
	}

	/// <summary>
	/// Fragments needed for the next level, indexed [color, level]. There are four color rows and
	/// twelve level columns, so level 11 is the highest reachable.
	/// </summary>
	public int[,] workerLevelUpFragments = new int[,]
	{
		{
			1,
			5,
			8,
			18,
			25,
			50,
			75,
			125,
			175,
			250,
			500,
			750
		},
		{
			1,
			3,
			5,
			8,
			12,
			17,
			33,
			50,
			83,
			117,
			167,
			242
		},
		{
			1,
			2,
			3,
			5,
			7,
			10,
			20,
			30,
			50,
			70,
			100,
			135
		},
		{
			1,
			2,
			3,
			5,
			7,
			10,
			20,
			30,
			50,
			70,
			100,
			135
		}
	};

	/// <summary>
	/// Elevator times per [color, index, level]. Column 0 is never read on level-up because the
	/// level is at least 1 by then. Rows whose remaining columns are zero give zero times at those
	/// levels.
	/// </summary>
	public float[,,] workerElevatorTimes = new float[,,]
	{
		{
			{
				0f,
				1f,
				1.5f,
				1.7f,
				1.9f,
				2.1f,
				2.4f,
				2.6f,
				2.9f,
				3.2f,
				3.5f,
				3.8f
			},
			{
				0f,
				1f,
				1.4f,
				1.6f,
				1.8f,
				2f,
				2.2f,
				2.5f,
				2.7f,
				2.9f,
				3.2f,
				3.4f
			},
			{
				0f,
				1f,
				1.5f,
				1.8f,
				2f,
				2.3f,
				2.6f,
				2.9f,
				3.2f,
				3.5f,
				3.8f,
				4.1f
			},
			{
				0f,
				1f,
				1.5f,
				1.7f,
				2f,
				2.2f,
				2.5f,
				2.8f,
				3.1f,
				3.5f,
				3.8f,
				4.2f
			}
		},
		{
			{
				0f,
				1.5f,
				2.1f,
				2.4f,
				2.7f,
				3f,
				3.3f,
				3.7f,
				4f,
				4.4f,
				4.7f,
				0f
			},
			{
				0f,
				1.5f,
				2.2f,
				2.6f,
				2.9f,
				3.3f,
				3.8f,
				4.2f,
				4.7f,
				5.2f,
				5.8f,
				0f
			},
			{
				0f,
				1.5f,
				2.1f,
				2.5f,
				2.8f,
				3.2f,
				3.5f,
				3.9f,
				4.4f,
				4.8f,
				5.2f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		},
		{
			{
				0f,
				2f,
				2.9f,
				3.3f,
				3.8f,
				4.2f,
				4.7f,
				5.3f,
				5.8f,
				0f,
				0f,
				0f
			},
			{
				0f,
				2f,
				2.8f,
				3.2f,
				3.6f,
				4.4f,
				4.9f,
				5.4f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		},
		{
			{
				0f,
				3f,
				4.2f,
				4.8f,
				5.4f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		}
	};

	/// <summary>
	/// Same [color, index, level] layout as the elevator table, used for type 1 workers.
	/// </summary>
	public float[,,] workerStoreTimes = new float[,,]
	{
		{
			{
				0f,
				1f,
				1.5f,
				1.7f,
				1.9f,
				2.1f,
				2.4f,
				2.6f,
				2.9f,
				3.2f,
				3.5f,
				3.8f
			},
			{
				0f,
				1f,
				1.4f,
				1.6f,
				1.8f,
				2f,
				2.2f,
				2.5f,
				2.7f,
				2.9f,
				3.2f,
				3.4f
			},
			{
				0f,
				1f,
				1.5f,
				1.8f,
				2f,
				2.3f,
				2.6f,
				2.9f,
				3.2f,
				3.5f,
				3.8f,
				4.1f
			},
			{
				0f,
				1f,
				1.5f,
				1.7f,
				2f,
				2.2f,
				2.5f,
				2.8f,
				3.1f,
				3.5f,
				3.8f,
				4.2f
			}
		},
		{
			{
				0f,
				1.5f,
				2.1f,
				2.4f,
				2.7f,
				3f,
				3.3f,
				3.7f,
				4f,
				4.4f,
				4.7f,
				0f
			},
			{
				0f,
				1.5f,
				2.2f,
				2.6f,
				2.9f,
				3.3f,
				3.8f,
				4.2f,
				4.7f,
				5.2f,
				5.8f,
				0f
			},
			{
				0f,
				1.5f,
				2.1f,
				2.5f,
				2.8f,
				3.2f,
				3.5f,
				3.9f,
				4.4f,
				4.8f,
				5.2f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		},
		{
			{
				0f,
				2f,
				2.9f,
				3.3f,
				3.8f,
				4.2f,
				4.7f,
				5.3f,
				5.8f,
				0f,
				0f,
				0f
			},
			{
				0f,
				2f,
				2.8f,
				3.2f,
				3.6f,
				4.4f,
				4.9f,
				5.4f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		},
		{
			{
				0f,
				3f,
				4.2f,
				4.8f,
				5.4f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		}
	};

	/// <summary>
	/// Same [color, index, level] layout, used for type 2 workers.
	/// </summary>
	public float[,,] workerWarehouseTimes = new float[,,]
	{
		{
			{
				0f,
				1f,
				1.5f,
				1.7f,
				1.9f,
				2.1f,
				2.4f,
				2.6f,
				2.9f,
				3.2f,
				3.5f,
				3.8f
			},
			{
				0f,
				1f,
				1.4f,
				1.6f,
				1.8f,
				2f,
				2.2f,
				2.5f,
				2.7f,
				2.9f,
				3.2f,
				3.4f
			},
			{
				0f,
				1f,
				1.5f,
				1.8f,
				2f,
				2.3f,
				2.6f,
				2.9f,
				3.2f,
				3.5f,
				3.8f,
				4.1f
			},
			{
				0f,
				1f,
				1.5f,
				1.7f,
				2f,
				2.2f,
				2.5f,
				2.8f,
				3.1f,
				3.5f,
				3.8f,
				4.2f
			}
		},
		{
			{
				0f,
				1.5f,
				2.1f,
				2.4f,
				2.7f,
				3f,
				3.3f,
				3.7f,
				4f,
				4.4f,
				4.7f,
				0f
			},
			{
				0f,
				1.5f,
				2.2f,
				2.6f,
				2.9f,
				3.3f,
				3.8f,
				4.2f,
				4.7f,
				5.2f,
				5.8f,
				0f
			},
			{
				0f,
				1.5f,
				2.1f,
				2.5f,
				2.8f,
				3.2f,
				3.5f,
				3.9f,
				4.4f,
				4.8f,
				5.2f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		},
		{
			{
				0f,
				2f,
				2.9f,
				3.3f,
				3.8f,
				4.2f,
				4.7f,
				5.3f,
				5.8f,
				0f,
				0f,
				0f
			},
			{
				0f,
				2f,
				2.8f,
				3.2f,
				3.6f,
				4.4f,
				4.9f,
				5.4f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		},
		{
			{
				0f,
				3f,
				4.2f,
				4.8f,
				5.4f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			},
			{
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f,
				0f
			}
		}
	};
}
