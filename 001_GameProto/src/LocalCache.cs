/*
 * Keeps a per-user SQLite file under Unity's persistent data path in step with the game's static
 * models, and reads whole tables back as DataTables. Init opens the single connection that every
 * other member reaches through the singleton, and creates the schema only when the file did not
 * exist yet, so it has to run before any save or load. SaveAllData snapshots the grid, the player,
 * map objects, shops, plunder, ranks, trophy balls and chapters inside one transaction. It does
 * this by calling private helpers in a fixed order, each of which turns one model into REPLACE
 * statements and often clears its table first. SaveCapterData and SaveDailyTransactionData can
 * also be called on their own.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJson;
using System.Data;
using Mono.Data.Sqlite;
using System;
using System.IO;
using GameProto;
using System.Diagnostics;

/// <summary>
/// Holds the one SqliteConnection; every public member is static and reaches it through Instance,
/// so besides the file name and uid the connection is the only state the methods share.
/// </summary>
public class LocalCache
{
    /// <summary>
    /// Init replaces this with a name built from the uid before it builds the path, and Init is the
    /// only reader, so this initial value never names the opened file.
    /// </summary>
    private static string DATABASE_FILE_NAME = "localCache.db";
    private static LocalCache instance;
    /// <summary>
    /// Written by Init and used only to build the database file name, one file per user id.
    /// </summary>
    private static int uid;
    
    /// <summary>
    /// Stays null until Init assigns it. SaveAllData checks for null and returns; the other methods
    /// use it without a check, so they depend on Init having run.
    /// </summary>
    private SqliteConnection dbConnection;
    public static LocalCache Instance
    {
        // Creates the instance lazily and without a connection, so reading Instance before Init
        // gives an object whose dbConnection is still null.
        get
        {
            if (instance == null)
            {
                instance = new LocalCache();
            }
            return instance;
        }
    }
    //初始化数据库
    private void InitializeDatabase()
    {
        // Reads the connection through Instance, so this only works after Init has assigned and
        // opened dbConnection; Init calls it immediately after Open for a new file.
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        // The whole schema is one command text holding many CREATE TABLE statements. Tables
        // declared without a primary key (user_data, month_card_data, hand_book_data, task_data,
        // avatar_data, avatarFrame_data, plunder_rank_data) gain a new row on every REPLACE, which
        // is why their save helpers delete rows before inserting. Keyed tables are overwritten row
        // by row instead. Most helpers insert with VALUES and no column list, so they bind by the
        // column order written here; reordering or adding a column means changing every matching
        // VALUES list.
        dbcmd.CommandText =
                           "CREATE TABLE `user_data` (\r\n" +
                           "                                `name`\tTEXT,\r\n" +
                           "                                `avatarAndAvatarBox`\tINTEGER,\r\n" +
                           "                                `avatar_url`\tTEXT,\r\n" +
                           "                                `exp`\tINTEGER,\r\n" +
                           "                                `level`\tINTEGER,\r\n" +
                           "                                `vip_exp`\tINTEGER,\r\n" +
                           "                                `vip_level`\tINTEGER,\r\n" +
                           "                                `changNameCount`\tINTEGER,\r\n" +
                           "                                `league_ID`\tINTEGER,\r\n" +
                           "                                `currentAP`\tINTEGER,\r\n"+
                           "                                `currentGold`\tINTEGER,\r\n"+
                           "                                `goldLimit`\tINTEGER,\r\n"+
                           "                                `currentStone`\tINTEGER,\r\n"+
                           "                                `stoneLimit`\tINTEGER,\r\n"+
                           "                                `gem`\tINTEGER,\r\n"+
                           "                                `taskStar`\tINTEGER,\r\n"+
                           "                                `timeStamp`\tINTEGER\r\n" + 
                           "                            );\r\n" +
                           "                            CREATE TABLE `month_card_data` (\r\n" +
                           "                                `card_id`\tINTEGER,\r\n" +
                           "                                `card_time`\tINTEGER\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `monster` (\r\n" +
                           "                                `only_id`\tINTEGER,\r\n" +
                           "                                `type_id`\tINTEGER,\r\n" +
                           "                                `x`\tINTEGER,\r\n" +
                           "                                `y`\tINTEGER,\r\n" +
                           "                                `name`\tTEXT,\r\n" +
                           "                                `state`\tINTEGER,\r\n" +
                           "                                `wake_up_time`\tINTEGER,\r\n" +
                           "                                `ap`\tINTEGER,\r\n" +
                           "                                PRIMARY KEY(`only_id`)\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `base_camp_grid` (\r\n" +
                           "                                `x`\tINTEGER,\r\n" +
                           "                                `y`\tINTEGER,\r\n" +
                           "                                `state`\tINTEGER,\r\n" +
                           "                                `dead_level`\tINTEGER,\r\n" +
                           "                                `cure_count`\tINTEGER,\r\n" +
                           "                                 PRIMARY KEY(`x`,`y`)\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `base_camp_object` (\r\n" +
                           "                                `only_id`\tINTEGER,\r\n" +
                           "                                `id`\tINTEGER,\r\n" +
                           "                                `x`\tINTEGER,\r\n" +
                           "                                `y`\tINTEGER,\r\n" +
                           "                                `dead_time`\tINTEGER,\r\n" +
                           "                                `left_collect_count`\tINTEGER,\r\n" +
                           "                                `current_max_collect_mount`\tINTEGER,\r\n" +
                           "                                `collect_recharge_time`\tINTEGER,\r\n" +
                           "                                `left_spawn_count`\tINTEGER,\r\n" +
                           "                                `spawn_max_mount`\tINTEGER,\r\n" +
                           "                                `spawn_recharge_time`\tINTEGER,\r\n" +
                           "                                `left_tap_count`\tINTEGER,\r\n" +
                           "                                `tap_max_mount`\tINTEGER,\r\n" +
                           "                                `tap_recharge_time`\tINTEGER,\r\n" +
                           "                                `remain_amount`\tINTEGER,\r\n" +
                           "                                `hp`\tINTEGER,\r\n" +
                           "                                PRIMARY KEY(`only_id`)\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `base_camp_floating` (\r\n" +
                           "                                `only_id`\tINTEGER,\r\n" +
                           "                                `id`\tINTEGER,\r\n" +
                           "                                `x`\tREAL,\r\n" +
                           "                                `y`\tREAL,\r\n" +
                           "                                `included_objects`\tTEXT,\r\n" +
                           "                                `dead_time`\tINTEGER,\r\n" +
                           "                                PRIMARY KEY(`only_id`)\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `common_shop_data` (\r\n" +
                           "                                `user_id`\tINTEGER,\r\n" +
                           "                                `id`\tINTEGER,\r\n" +
                           "                                `buy_count`\tINTEGER,\r\n" +
                           "                                `shop_item_state`\tINTEGER,\r\n" +
                           "                                `shop_type`\tINTEGER,\r\n" +
                           "                                 PRIMARY KEY(`id`,`user_id`)\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `building_shop_data` (\r\n" +
                           "                                `user_id`\tINTEGER,\r\n" +
                           "                                `id`\tINTEGER,\r\n" +
                           "                                `buy_count`\tINTEGER,\r\n" +
                           "                                `shop_item_state`\tINTEGER,\r\n" +
                           "                                `shop_type`\tINTEGER,\r\n" +
                           "                                 PRIMARY KEY(`id`,`user_id`)\r\n" +
                           "                            );\r\n" +
                           "                            CREATE TABLE `limit_shop_data` (\r\n" +
                           "                                `index`\tINTEGER,\r\n" +
                           "                                `user_id`\tINTEGER,\r\n" +
                           "                                `id`\tINTEGER,\r\n" +
                           "                                `building_id`\tINTEGER,\r\n" +
                           "                                `count`\tINTEGER,\r\n" +
                           "                                `datetime`\tTEXT,\r\n" +
                           "                                `state`\tINTEGER,\r\n" +
                           "                                `totalCount`\tINTEGER,\r\n" +
                           "                                 PRIMARY KEY(`index`,`user_id`)\r\n" +
                           "                               );\r\n" +
                           "                                CREATE TABLE `map_unlock_data` (\r\n" +
                           "                                `id`\tINTEGER,\r\n" +
                           "                                `state`\tINTEGER,\r\n" +
                           "                                 PRIMARY KEY(`id`)\r\n" +
                           "                                );\r\n" +
                           "                                CREATE TABLE `daily_transaction_data` (\r\n" +
                           "                                    `index`\tINTEGER,\r\n" +
                           "                                    `id`\tINTEGER,\r\n" +
                           "                                    `need_product_id`\tINTEGER,\r\n" +
                           "                                    `need_count`\tINTEGER,\r\n" +
                           "                                    `reward_id`\tINTEGER,\r\n" +
                           "                                    `reward_count`\tINTEGER,\r\n" +
                           "                                    `extra_reward_id`\tINTEGER,\r\n" +
                           "                                    `extra_reward_count`\tINTEGER,\r\n" +
                           "                                    `create_task_time`\tTEXT,\r\n" +
                           "                                    `state`\tINTEGER,\r\n" +
                           "                                    `total_help_count`\tINTEGER,\r\n" +
                           "                                     PRIMARY KEY(`index`)\r\n" +
                           "                                );\r\n"+
                           "                                CREATE TABLE `wind_output_data` (\r\n" +
                           "                                    `index`\tINTEGER,\r\n" +
                           "                                    `item_id`\tINTEGER,\r\n" +
                           "                                    `speed`\tTEXT,\r\n" +
                           "                                    `item_output_interval`\tINTEGER,\r\n" +
                           "                                    `output_count`\tINTEGER,\r\n" +
                           "                                    `wind_interval`\tINTEGER,\r\n" +
                           "                                     PRIMARY KEY(`index`)\r\n" +
                           "                                );\r\n" +
                           "                                 CREATE TABLE `chapter_info` (\r\n" + 
                           "                                    `index`\tINTEGER,\r\n" + 
                           "                                    `pass_count`\tINTEGER,\r\n"+
                           "                                    `str_count`\tINTEGER,\r\n"+
                           "                                    `fastest_pass_time`\tINTEGER,\r\n"+
                           "                                    `maximum_pass_count`\tINTEGER,\r\n"+
                           "                                    `chest_stage`\tINTEGER,\r\n"+
                           "                                    `chest_stage_count`\tINTEGER,\r\n"+
                           "                                    `is_ancient_god`\tINTEGER,\r\n" + 
                           "                                    `has_cache`\tINTEGER,\r\n"+
                           "                                    `map_data`\tTEXT,\r\n"+
                           "                                    `cache_time`\tINTEGER,\r\n"+
                           "                                    `cache_score`\tINTEGER,\r\n"+
                           "                                    `cache_add_time`\tINTEGER,\r\n"+
                           "                                    `entity_data`\tTEXT,\r\n"+
                           "                                    `continuous_cache_count`\tINTEGER,\r\n"+
                           "                                    `get_diamond_count`\tINTEGER,\r\n"+
                           "                                    `purification_data`\tTEXT,\r\n" +
                           "                                    `add_time_count`\tINTEGER,\r\n" +
                           "                                    PRIMARY KEY(`index`)\r\n" +
                           "                            );\r\n" +
                           "                                    CREATE TABLE `plunder_army_data` (\r\n" +
                           "                                        `id`\tINTEGER,\r\n" +
                           "                                        `attack_army`\tTEXT,\r\n" +
                           "                                        `defense_army`\tTEXT,\r\n" +
                           "                                        `plunder_reward`\tTEXT,\r\n" +
                           "                                        `plunder_abnormal`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`id`)\r\n" +
                           "                                    );\r\n" +
                           "                                CREATE TABLE `hand_book_data` (\r\n" +
                           "                                    `id`\tINTEGER,\r\n" +
                           "                                    `illustration`\tINTEGER,\r\n"+
                           "                                    `objectType`\tINTEGER,\r\n" +
                           "                                    `status`\tINTEGER\r\n" +
                           "                                );\r\n"+
                           "                                    CREATE TABLE `chat_set` (\r\n"+
                           "                                    `id`\tINTEGER,\r\n"+
                           "                                    `translate`\tINTEGER,\r\n"+
                           "                                    `remind`\tINTEGER,\r\n"+
                           "                                    PRIMARY KEY(`id`)\r\n"+
                           "                                );\r\n" +
                           "                                CREATE TABLE `plunder_history_army_data` (\r\n" +
                           "                                    `id`\tINTEGER,\r\n" +
                           "                                    `enemy_id`\tINTEGER,\r\n" +
                           "                                    `trophy`\tINTEGER,\r\n" +
                           "                                    `win_flag`\tINTEGER,\r\n" +
                           "                                    `trophy_change`\tINTEGER,\r\n" +
                           "                                    `start_time`\tINTEGER,\r\n" +
                           "                                    `url_icon`\tTEXT,\r\n" +
                           "                                    `icon`\tINTEGER,\r\n" +
                           "                                    `name`\tTEXT,\r\n" +
                           "                                    `vip_level`\tINTEGER,\r\n" +
                           "                                    `alliance_id`\tINTEGER,\r\n" +
                           "                                    `AI_flag`\tINTEGER,\r\n" +
                           "                                    `level`\tINTEGER,\r\n" +
                           "                                    `army_data`\tTEXT,\r\n" +
                           "                                    PRIMARY KEY(`id`)\r\n" +
                           "                                );\r\n" +
                           "                                    CREATE TABLE `level_chest_data` (\r\n" +
                           "                                        `pos`\tINTEGER,\r\n" +
                           "                                        `id`\tINTEGER,\r\n" +
                           "                                        `time_stamp`\tINTEGER,\r\n" +
                           "                                        `state`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`pos`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `task_data` (\r\n" +
                           "                                        `taskID`\tINTEGER,\r\n" +
                           "                                        `currentCount`\tINTEGER,\r\n" +
                           "                                        `recordCount`\tINTEGER,\r\n" +
                           "                                        `isCompleted`\tINTEGER,\r\n" +
                           "                                        `rewardID`\tINTEGER\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `daily_terrasure_chest` (\r\n" +
                           "                                        `index`\tINTEGER,\r\n" +
                           "                                        `table_id`\tINTEGER,\r\n" +
                           "                                        `box_id`\tINTEGER,\r\n" +
                           "                                        `status`\tINTEGER,\r\n" +
                           "                                        `finish_time`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `base_camp_map_data` (\r\n" +
                           "                                       \t`index`\tINTEGER,\r\n" +
                           "                                        `data`\tTEXT,\r\n" +
                           "                                        `entity_data`\tTEXT,\r\n" +
                           "                                        `purification_data`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `paid_shop_data` (\r\n" +
                           "                                        `id`\tINTEGER,\r\n" +
                           "                                        `buy_count`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`id`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `vip_data` (\r\n" +
                           "                                        `id`\tINTEGER,\r\n" +
                           "                                        `time`\tINTEGER,\r\n" +
                           "                                        `RandShopList`\tTEXT,\r\n" +
                           "                                        `refreshMount`\tINTEGER,\r\n" +
                           "                                        `refreshAllMount`\tINTEGER,\r\n" +
                           "                                        `useDiamondCardinalNumber`\tINTEGER,\r\n" +
                           "                                        `lockAnimationStartIndexMount`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`id`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `avatar_data` (\r\n" +
                           "                                    `avatarID`\tINTEGER,\r\n" +
                           "                                    `currentCount`\tINTEGER,\r\n" +
                           "                                    `isUnlocked`\tINTEGER\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `avatarFrame_data` (\r\n" +
                           "                                    `avatarID`\tINTEGER,\r\n" +
                           "                                    `currentCount`\tINTEGER,\r\n" +
                           "                                    `isUnlocked`\tINTEGER\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `base_camp_trophy` (\r\n" +
                           "                                        `index`\tINTEGER,\r\n" +
                           "                                        `value`\tTEXT,\r\n" +
                           "                                        `ball_value`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `notification_setting` (\r\n" +
                           "                                        `index`\tINTEGER,\r\n" +
                           "                                        `title_context_id`\tINTEGER,\r\n" +
                           "                                        `on_context_id`\tINTEGER,\r\n" +
                           "                                        `off_context_id`\tINTEGER,\r\n" +
                           "                                        `help_context_id`\tINTEGER,\r\n" +
                           "                                        `isNo`\tINTEGER,\r\n" +
                           "                                        `isHelp`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `level_rank_data` (\r\n" +
                           "                                        `user_id`\tINTEGER,\r\n" +
                           "                                        `value`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`user_id`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `monster_rank_data` (\r\n" +
                           "                                        `user_id`\tINTEGER,\r\n" +
                           "                                        `value`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`user_id`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `handbook_rank_data` (\r\n" +
                           "                                        `user_id`\tINTEGER,\r\n" +
                           "                                        `value`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`user_id`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `task_rank_data` (\r\n" +
                           "                                        `user_id`\tINTEGER,\r\n" +
                           "                                        `value`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`user_id`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `plunder_rank_data` (\r\n" +
                           "                                        `user_id`\tINTEGER,\r\n" +
                           "                                        `value`\tINTEGER\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `player_rank` (\r\n" +
                           "                                        `index`\tINTEGER,\r\n" +
                           "                                        `monster_rank`\tINTEGER,\r\n" +
                           "                                        `task_rank`\tINTEGER,\r\n" +
                           "                                        `handbook_rank`\tINTEGER,\r\n" +
                           "                                        `level_rank`\tINTEGER,\r\n" +
                           "                                        `plunder_rank`\tINTEGER,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `trophyball_data` (\r\n" +
                           "                                        `index`\tINTEGER,\r\n" +
                           "                                        `value`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `batter_ball` (\r\n" +
                           "                                        `index`\tINTEGER,\r\n" +
                           "                                        `value`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n"+
                           "                                    CREATE TABLE `trophyball_position` (\r\n" +
                           "                                        `level`\tINTEGER,\r\n" +
                           "                                        `value`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`level`)\r\n" +
                           "                                    );\r\n" +
                           "                                    CREATE TABLE `tutorial_data` (\r\n" +
                           "                                        `index`\tTEXT,\r\n" +
                           "                                        `value`\tTEXT,\r\n" +
                           "                                        PRIMARY KEY(`index`)\r\n" +
                           "                                    );\r\n" +
                           "                                ";
        // The statements have no IF NOT EXISTS, so running this script again on a file that
        // already has the tables would fail at the first one; Init runs it only when the file was
        // absent.
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    //游戏内标准数据库缓存初始化入口
    public static void Init(int uid)
    {
        // The uid and file name are set before the instance check, so a later Init with another
        // uid points the same singleton at that user's file by assigning a new connection.
        LocalCache.uid = uid;
        // For example, uid 1024 gives the name "1024.db".
        DATABASE_FILE_NAME = string.Format("{0}.db", LocalCache.uid);
        if (instance == null)
        {
            instance = new LocalCache();
        }
        // Any exception from building the path, opening the file or creating the schema is caught
        // and dropped without logging. dbConnection is then either still null or assigned but
        // possibly not open; SaveAllData returns on null and reopens a closed connection.
        try
        {
            // With uid 1024 this becomes "<persistentDataPath>/1024.db", always using a forward
            // slash as the separator.
            string databasePath = string.Format("{0}/{1}", Application.persistentDataPath, DATABASE_FILE_NAME);
            // Checked before Open because opening a SQLite file that does not exist creates an
            // empty one, after which the file check could no longer tell a new database from an
            // existing one.
            bool needCreate = !File.Exists(databasePath);
            // A file URI connection string; the path is inserted as-is with no quoting.
            string connectionString = string.Format("URI=file:{0}", databasePath);
            instance.dbConnection = new SqliteConnection(connectionString);
            instance.dbConnection.Open();
            // The schema is built only for a brand-new file. An existing file keeps whatever
            // tables it already has, and UpgradeDatabaseForChapterTrophyball is the member here
            // that reshapes a table in an existing file.
            if (needCreate)
            {
                instance.InitializeDatabase();
            }
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Writes the full snapshot. On success every table below is updated. If any helper throws, the
    /// catch rolls back and rethrows, so the caller gets the exception and the file keeps its
    /// previous contents.
    /// </summary>
    public static void SaveAllData()
    {
        // Skips the whole save when there is no connection, or while the game state is still
        // LoginModel.
        if (Instance.dbConnection == null || GlobalVariable.GameState == GameState.LoginModel) return;
        // Saves the zoom only when in the main scene with a camera present, scaled by ten and
        // truncated to an int: an orthographic size of 5.37 is stored as 53.
        if (GlobalVariable.GameState == GameState.MainSceneMode && CameraGestureMgr.Instance.gameCamera != null)
            PlayerProfile.SaveGameCameraOrthographicSize((int)(CameraGestureMgr.Instance.gameCamera.orthographicSize * 10));
        // Reopens a connection that was closed, for example after Init opened it and something
        // later closed it; a null connection has already returned above.
        if (Instance.dbConnection.State != ConnectionState.Open)
            Instance.dbConnection.Open();
        Stopwatch sw = Stopwatch.StartNew();
        // Every write in this method and in the Save* helpers it calls goes through this one
        // transaction. Either the whole snapshot is committed together, or nothing from this call
        // is committed. It also makes SQLite journal the thousands of single-row statements once
        // instead of once per statement. If any step throws, it is rolled back and the exception
        // passes on.
        SqliteTransaction transaction = Instance.dbConnection.BeginTransaction();
        try
        {
            //迷雾森林基地数据（UI开启状态，解锁状态）
            if (MapMgr.Instance.MapGrids != null)
            {
                // Dimension 0 of MapGrids is x and dimension 1 is y. A 3 by 2 grid issues six
                // REPLACE statements, keyed (0,0) through (2,1). Because (x, y) is the primary
                // key, each one overwrites that cell's row, so the table is not cleared first;
                // rows for coordinates outside a smaller new grid stay in the table.
                int xLength = MapMgr.Instance.MapGrids.GetLength(0);
                int yLength = MapMgr.Instance.MapGrids.GetLength(1);
                for (int i = 0; i < xLength; i++)
                {
                    for (int j = 0; j < yLength; j++)
                    {
                        MapGrid grid = MapMgr.Instance.MapGrids[i, j];
                        // A fresh command is created and disposed for every cell. The connection
                        // has an open transaction, so each command runs inside it without naming
                        // it.
                        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
                        dbcmd.CommandText = "REPLACE INTO `base_camp_grid` VALUES (@x, @y, @state, @dead_level, @cure_count)";
                        dbcmd.Parameters.Add(new SqliteParameter("@x", i));
                        dbcmd.Parameters.Add(new SqliteParameter("@y", j));
                        if (grid != null)
                        {
                            dbcmd.Parameters.Add(new SqliteParameter("@state", (int)grid.Status));
                            // A cell with no dead-land data stores 0 as its dead level rather than
                            // null.
                            dbcmd.Parameters.Add(new SqliteParameter("@dead_level", grid.deadLandData == null ? 0 : grid.deadLandData.id));
                            dbcmd.Parameters.Add(new SqliteParameter("@cure_count", grid.CurPurificationValue));
                        }
                        else
                        {
                            // A null cell still gets a row for its coordinates, but its three
                            // value parameters are built with only a DbType and no value.
                            dbcmd.Parameters.Add(new SqliteParameter("@state", DbType.AnsiString));
                            dbcmd.Parameters.Add(new SqliteParameter("@dead_level", DbType.AnsiString));
                            dbcmd.Parameters.Add(new SqliteParameter("@cure_count", DbType.AnsiString));
                        }
                        dbcmd.ExecuteNonQuery();
                        dbcmd.Dispose();
                    }
                }
            }
            #region 存储主页面信息
            //用户数据
            SaveUserData();
            //用户指引信息
            SaveTutorialData();
            //用户月卡信息
            SaveMonthCardData();
            //地图上的实体物
            SaveMapObjectData();
            //通用商店
            SaveAllShopData();
            //风车输出数据
            SaveWindOutputData();
            //缓存抢劫部队数据
            SavePlunderCacheData();
            //抢劫历史记录数据
            SavePlunderHistoryArmyData();
            //保存任务数据
            SaveTaskData();
            //保存头像数据
            SaveAvatarData();
            //保存头像框数据
            SaveAvatarFrameData();
            //保存章节战利品数据
            SaveChapterTrophyball();
            //保存营地战利品数据
            SaveCampTrophyBall();
            //保存小图鉴数据
            SaveHandbookData();
            //聊天设置
            SaveChatSet();
            // Chest rows are upserted by position and the table is not cleared, so chests missing
            // from ChapterChestDic keep their old rows.
            SaveChestData();
            //保存章节数据
            SaveCapterData(true);
            //保存设置数据
            SaveSettingData();

            // Batter ball data is written after settings and chapters; the helper clears its table
            // and rewrites every key.
            SaveBatterballData();

            // SaveRankData indexes LastRankValueDic by five rank types without checking for them.
            // A missing key throws there, and the catch below then rolls back everything written
            // so far in this call.
            SaveRankData();

            // The daily treasure chest is always one row with index 1, overwritten on each save.
            // It reads DailyTreasureChestModel.data directly, so that object must be set by the
            // time SaveAllData runs.
            SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
            dbcmd1.CommandText = "REPLACE INTO `daily_terrasure_chest` VALUES (@index, @table_id, @box_id, @status, @finish_time)";
            dbcmd1.Parameters.Add(new SqliteParameter("@index",1));
            dbcmd1.Parameters.Add(new SqliteParameter("@table_id", DailyTreasureChestModel.data.table_id));
            dbcmd1.Parameters.Add(new SqliteParameter("@box_id",  DailyTreasureChestModel.data.boxId));
            dbcmd1.Parameters.Add(new SqliteParameter("@status", DailyTreasureChestModel.data.status));
            dbcmd1.Parameters.Add(new SqliteParameter("@finish_time",DailyTreasureChestModel.data.finishTime));
            dbcmd1.ExecuteNonQuery();
            dbcmd1.Dispose();
            #endregion
        
            // MapMgr's three base-camp caches are refreshed from the live map only in the main
            // scene, and before they are serialized below; in any other game state they are
            // written as they currently stand.
            if (GlobalVariable.GameState == GameState.MainSceneMode) MapMgr.BaseCampLocaCacheChange();
            SqliteCommand dbcmd2 = Instance.dbConnection.CreateCommand();
            // The base camp map is one row with index 1, and its three columns each hold one JSON
            // document produced by SimpleJson.
            dbcmd2.CommandText = "REPLACE INTO `base_camp_map_data` VALUES (@index, @data, @entity_data, @purification_data)";
            dbcmd2.Parameters.Add(new SqliteParameter("@index", 1));
            // The grid cache, the entity and monster cache, and the purification cache are each
            // serialized whole, so the stored text grows with the size of the map.
            var fieldMapJson = SimpleJson.SimpleJson.SerializeObject(MapMgr.mapDataCache);
            dbcmd2.Parameters.Add(new SqliteParameter("@data", fieldMapJson));
            dbcmd2.Parameters.Add(new SqliteParameter("@entity_data", SimpleJson.SimpleJson.SerializeObject(MapMgr.entityAndMonsterDataCache)));
            var mapGridData = SimpleJson.SimpleJson.SerializeObject(MapMgr.mapGridPurificationDataCache);//地图格子数据
            dbcmd2.Parameters.Add(new SqliteParameter("@purification_data", mapGridData));
            dbcmd2.ExecuteNonQuery();
            dbcmd2.Dispose();

            // Trophy ball positions are the last write before the commit; like every helper above,
            // a throw here also undoes the earlier writes.
            SaveTrophyballPosition();
            // The commit happens only after every helper has returned, and the transaction is
            // disposed on both the success and the failure path.
            transaction.Commit();
            transaction.Dispose();
        }
        catch
        {
            // The rollback runs before the rethrow, so the connection is left without an open
            // transaction and the next SaveAllData can begin a new one.
            transaction.Rollback();
            transaction.Dispose();
            throw;
        }
        sw.Stop();
    }


    /// <summary>
    /// Drops trophyball_data and recreates it with only index and value columns, which discards
    /// every stored chapter trophy ball. The DROP has no IF EXISTS, so the table must already
    /// exist. The method runs on the current connection as plain statements, outside any
    /// transaction unless the caller has one open.
    /// </summary>
    public static void UpgradeDatabaseForChapterTrophyball()
    {
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        string str = "DROP TABLE `trophyball_data`;\r\n" +
                           "                               CREATE TABLE `trophyball_data` (\r\n" +
                           "                                    `index`\tINTEGER,\r\n" +
                           "                                    `value`\tTEXT,\r\n" +
                           "                                    PRIMARY KEY(`index`)\r\n" +
                           "                               );";
        dbcmd.CommandText = str;
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }
    #region 私有存储接口
    /// <summary>
    /// user_data has no key, so it is cleared first and then given exactly one row describing the
    /// current player.
    /// </summary>
    private static void SaveUserData()
    {
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        dbcmd.CommandText = "DELETE FROM `user_data` ";
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        // The parameter names line up with the table's column order. The REPLACE acts as a plain
        // insert here because there is no key to conflict on.
        dbcmd1.CommandText = "REPLACE INTO `user_data` VALUES (@name, @avatarAndAvatarBox, @avatar_url,@exp, @level, @vip_exp, @vip_level, @changNameCount, @league_ID, @currentAP,@currentGold,@goldLimit,@currentStone,@stoneLimit,@gem,@taskStar,@timeStamp)";
        dbcmd1.Parameters.Add(new SqliteParameter("@name", PlayerModel.Data.UserName));
        dbcmd1.Parameters.Add(new SqliteParameter("@avatarAndAvatarBox", PlayerModel.Data.AvatarAndAvatarBox));
        dbcmd1.Parameters.Add(new SqliteParameter("@avatar_url", PlayerModel.Data.AvatarUrl));
        dbcmd1.Parameters.Add(new SqliteParameter("@exp", PlayerModel.Data.CurrentExp));
        dbcmd1.Parameters.Add(new SqliteParameter("@level", PlayerModel.Data.Level));
        dbcmd1.Parameters.Add(new SqliteParameter("@vip_exp", PlayerModel.Data.VipScore));
        dbcmd1.Parameters.Add(new SqliteParameter("@vip_level", PlayerModel.Data.VipLevel));
        dbcmd1.Parameters.Add(new SqliteParameter("@changNameCount", PlayerModel.Data.ChangeNameCount));
        dbcmd1.Parameters.Add(new SqliteParameter("@league_ID", PlayerModel.Data.LeagueId));
        dbcmd1.Parameters.Add(new SqliteParameter("@currentAP", PlayerModel.Data.CurrentAP));
        dbcmd1.Parameters.Add(new SqliteParameter("@currentGold", PlayerModel.Data.CurrentGold));
        dbcmd1.Parameters.Add(new SqliteParameter("@goldLimit", PlayerModel.Data.GoldCeiling));
        dbcmd1.Parameters.Add(new SqliteParameter("@currentStone", PlayerModel.Data.CurrentStone));
        dbcmd1.Parameters.Add(new SqliteParameter("@stoneLimit", PlayerModel.Data.StoneCeiling));
        dbcmd1.Parameters.Add(new SqliteParameter("@gem", PlayerModel.Data.CurrentGem));
        dbcmd1.Parameters.Add(new SqliteParameter("@taskStar", PlayerModel.Data.TaskStar));
        // The timeStamp column holds PlayerModel's AP recovery timestamp.
        dbcmd1.Parameters.Add(new SqliteParameter("@timeStamp", PlayerModel.Data.ApRecoverTimestamp));
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
    }

    /// <summary>
    /// month_card_data has no key, so it is cleared and then given one row per card in
    /// MonthCardDic. An empty dictionary leaves the table empty.
    /// </summary>
    private static void SaveMonthCardData()
    {
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        dbcmd.CommandText = "DELETE FROM `month_card_data` ";
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
        foreach (MonthCardData data in PlayerModel.Data.MonthCardDic.Values)
        {
            SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
            dbcmd1.CommandText = "REPLACE INTO `month_card_data` VALUES (@card_id, @card_time)";
            dbcmd1.Parameters.Add(new SqliteParameter("@card_id", data.ID));
            // card_time stores the card's end time as PlayerModel holds it, with no conversion.
            dbcmd1.Parameters.Add(new SqliteParameter("@card_time", data.EndTime));
            dbcmd1.ExecuteNonQuery();
            dbcmd1.Dispose();
        }
    }

    /// <summary>
    /// Closes and disposes the connection but leaves the field pointing at the disposed object, so
    /// the null check in SaveAllData no longer stops a save; a new Init assigns a fresh connection.
    /// </summary>
    public static void CloseDBConnection()
    {
        if (Instance.dbConnection != null)
        {
            Instance.dbConnection.Close();
            Instance.dbConnection.Dispose();
        }
    }

	/// <summary>
	/// Reads every row of one table into a new DataTable, opening the connection first if it is not
	/// open. It expects Init to have assigned the connection.
	/// </summary>
	public static DataTable LoadTable(string tableName)
    {
        if (Instance.dbConnection.State != ConnectionState.Open)
            Instance.dbConnection.Open();
        SqliteCommand cmd = new SqliteCommand(Instance.dbConnection);
        // The name is quoted as an identifier: backticks are trimmed from both ends and any inner
        // backtick is doubled. "`user_data`" and "user_data" both become `user_data`, and a null
        // name becomes an empty identifier.
        cmd.CommandText = "select * from `" + (tableName ?? string.Empty).Trim('`').Replace("`", "``") + "`";
        SqliteDataReader reader = cmd.ExecuteReader();
        int fCount = reader.FieldCount;
        DataTable dt = new DataTable();
        // BeginLoadData and EndLoadData bracket the loop so notifications and constraint checks
        // are suspended while rows are added.
        dt.BeginLoadData();
        for (int i = 0; i < fCount; i++)
        {
            // Columns take the reader's names and the .NET types the reader reports for each
            // field; the DataTable defines no key of its own.
            dt.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
        }
        object[] values = new object[fCount];
        while (reader.Read())
        {
            reader.GetValues(values);
            // The same values array is refilled for each row; passing true accepts changes, so
            // every loaded row starts with an unchanged state.
            dt.LoadDataRow(values, true);
        }
        dt.EndLoadData();
        // The reader is closed before the command that created it is disposed.
        reader.Close();
        reader.Dispose();
        cmd.Dispose();
        return dt;
    }

    /// <summary>
    /// Saves the daily transaction on its own; SaveAllData does not call it. It is a single
    /// statement, so unless a transaction is already open on the connection it commits by itself.
    /// </summary>
    public static void SaveDailyTransactionData()
    {
        DailyTransaction dailyTransaction = DailyTransactionModel.DailyTransaction;
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        dbcmd.CommandText = "REPLACE INTO `daily_transaction_data` VALUES (@index, @id, @need_product_id, @need_count, @reward_id, @reward_count, @extra_reward_id, @extra_reward_count, @create_task_time, @state, @total_help_count)";
        // The row is keyed by the logged-in user id, so each save overwrites that user's single
        // row.
        dbcmd.Parameters.Add(new SqliteParameter("@index", LoginUIModel.UserAccount.userID));
        dbcmd.Parameters.Add(new SqliteParameter("@id", dailyTransaction.id));
        dbcmd.Parameters.Add(new SqliteParameter("@need_product_id", dailyTransaction.needProductID));
        dbcmd.Parameters.Add(new SqliteParameter("@need_count", dailyTransaction.needCount));
        dbcmd.Parameters.Add(new SqliteParameter("@reward_id", dailyTransaction.rewardID));
        dbcmd.Parameters.Add(new SqliteParameter("@reward_count", dailyTransaction.rewardCount));
        dbcmd.Parameters.Add(new SqliteParameter("@extra_reward_id", dailyTransaction.extraRewardID));
        dbcmd.Parameters.Add(new SqliteParameter("@extra_reward_count", dailyTransaction.extraRewardCount));
        // The create_task_time column is filled with the transaction's end task time.
        dbcmd.Parameters.Add(new SqliteParameter("@create_task_time", dailyTransaction.endTaskTime));
        // The state enum is stored as its int value.
        dbcmd.Parameters.Add(new SqliteParameter("@state", (int)dailyTransaction.state));
        dbcmd.Parameters.Add(new SqliteParameter("@total_help_count", dailyTransaction.totalHelpCount));
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    //存储地图实体物
    private static void SaveMapObjectData()
    {
        // Separate counters number floating objects and purified objects, each starting at 1 on
        // every save. The only_id values written to those two tables are therefore positions in
        // this save, not stable ids.
        int index = 0;
        int index1 = 0;
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        // Three DELETE statements in one command empty the floating, object and monster tables, so
        // only objects found in this pass remain afterwards.
        dbcmd.CommandText = "DELETE FROM `base_camp_floating`;DELETE FROM `base_camp_object`;DELETE FROM `monster` ";
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
        CacheIntArry cacheIntArry;
        // Objects that are neither grid-detached nor purified are not written by this method.
        foreach (KeyValuePair<int, List<MapObject>> pair in MapMgr.entityMapObjectDic)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                //解除网格占用的mapobject都要进行存储
                if (pair.Value[i].BasicData.detachGrid)
                {
                    // TemporarySaveTimerTime is called before any of the object's fields are read,
                    // so whatever it updates is what gets written below.
                    pair.Value[i].TemporarySaveTimerTime();
                    // Detached objects split into two cases: monsters go to the monster table, and
                    // everything else goes to the floating table.
                    if (pair.Value[i].IsMonster)
                    {
                        MapObject dmonster = pair.Value[i];
                        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
                        dbcmd1.CommandText = "REPLACE INTO `monster` VALUES (@only_id,@type_id,@x,@y,@name, @state, @wake_up_time, @ap)";
                        // The monster table is keyed by MonsterOnlyId, so two monsters with the
                        // same id end up as one row, the later one.
                        dbcmd1.Parameters.Add(new SqliteParameter("@only_id", dmonster.MonsterOnlyId));
                        dbcmd1.Parameters.Add(new SqliteParameter("@type_id", pair.Value[i].BasicData.id));
                        dbcmd1.Parameters.Add(new SqliteParameter("@name", dmonster.MonsterName));
                        // Monster positions are bound as the raw transform floats, unlike floating
                        // objects, whose positions are scaled to ints.
                        dbcmd1.Parameters.Add(new SqliteParameter("@x", dmonster.transform.position.x));
                        dbcmd1.Parameters.Add(new SqliteParameter("@y", dmonster.transform.position.y));
                        // State and ap are always written as 2 here, regardless of the monster's
                        // live values.
                        dbcmd1.Parameters.Add(new SqliteParameter("@state", 2));
                        // wake_up_time is given only a type and no value.
                        dbcmd1.Parameters.Add(new SqliteParameter("@wake_up_time", DbType.AnsiString));
                        dbcmd1.Parameters.Add(new SqliteParameter("@ap", 2));
                        dbcmd1.ExecuteNonQuery();
                        dbcmd1.Dispose();
                    }
                    else
                    {
                        // Increments before use, so the first floating object gets only_id 1.
                        index++;
                        MapObject dmapObject = pair.Value[i];
                        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
                        dbcmd1.CommandText = "REPLACE INTO `base_camp_floating` VALUES (@only_id,@id,@x, @y, @included_objects, @dead_time)";
                        dbcmd1.Parameters.Add(new SqliteParameter("@only_id", index));
                        dbcmd1.Parameters.Add(new SqliteParameter("@id", pair.Value[i].BasicData.id));
                        // Positions are multiplied by 10000 and truncated toward zero: x = 1.23456
                        // becomes 12345 and x = -0.5 becomes -5000. Reading code has to divide by
                        // 10000.
                        dbcmd1.Parameters.Add(new SqliteParameter("@x", (int)(pair.Value[i].transform.position.x * 10000)));
                        dbcmd1.Parameters.Add(new SqliteParameter("@y", (int)(pair.Value[i].transform.position.y * 10000)));
                        // SurvivalTime is stored in thousandths, truncated: 2.5 becomes 2500.
                        dbcmd1.Parameters.Add(new SqliteParameter("@dead_time", (int)(dmapObject.SurvivalTime * 1000)));
                        string includeData = string.Empty;
                        // An empty list stores an empty string; otherwise the ids are wrapped so
                        // the JSON is an object, for example {"allId":[3,7]}.
                        if (dmapObject.included_objects.Count > 0)
                        {
                            cacheIntArry = new CacheIntArry();
                            cacheIntArry.allId = dmapObject.included_objects;
                            includeData = SimpleJson.SimpleJson.SerializeObject(cacheIntArry);
                        }
                        dbcmd1.Parameters.Add(new SqliteParameter("@included_objects", includeData));
                        dbcmd1.ExecuteNonQuery();
                        dbcmd1.Dispose();
                    }
                }//占用格子的物体只有净化石
                else if (pair.Value[i].IsPurified)
                {
                    // Non-detached objects are written only when purified; the object table
                    // receives these with their fixed StaticPos.
                    pair.Value[i].TemporarySaveTimerTime();
                    // A separate counter from the floating one, so base_camp_object ids also
                    // restart at 1 on every save.
                    index1++;
                    MapObject dmapObject = pair.Value[i];
                    SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
                    dbcmd1.CommandText = "REPLACE INTO `base_camp_object` VALUES (@only_id,@id,@x, @y, @dead_time, @left_collect_count,@current_max_collect_mount, @collect_recharge_time, @left_spawn_count,@spawn_max_mount, @spawn_recharge_time,  @left_tap_count,@tap_max_mount, @tap_recharge_time,@remain_amount, @hp)";
                    dbcmd1.Parameters.Add(new SqliteParameter("@only_id", index1));
                    dbcmd1.Parameters.Add(new SqliteParameter("@id", pair.Value[i].BasicData.id));
                    // StaticPos is bound as-is rather than scaled, unlike the floating positions.
                    dbcmd1.Parameters.Add(new SqliteParameter("@x", pair.Value[i].StaticPos.x));
                    dbcmd1.Parameters.Add(new SqliteParameter("@y", pair.Value[i].StaticPos.y));
                    dbcmd1.Parameters.Add(new SqliteParameter("@dead_time", (int)(dmapObject.SurvivalTime * 1000)));
                    dbcmd1.Parameters.Add(new SqliteParameter("@left_collect_count", dmapObject.currentCollectMount));
                    dbcmd1.Parameters.Add(new SqliteParameter("@current_max_collect_mount", dmapObject.CurrentMaxCollectMount));
                    // Every recharge and cooldown time below is stored in thousandths and
                    // truncated, the same way as dead_time: 1.25 becomes 1250.
                    dbcmd1.Parameters.Add(new SqliteParameter("@collect_recharge_time", (int)(dmapObject.CollectChargeTime * 1000)));
                    dbcmd1.Parameters.Add(new SqliteParameter("@left_spawn_count", dmapObject.DerivativeCurrentMount));
                    // spawn_max_mount is given only a type and no value.
                    dbcmd1.Parameters.Add(new SqliteParameter("@spawn_max_mount", DbType.AnsiString));
                    dbcmd1.Parameters.Add(new SqliteParameter("@spawn_recharge_time", (int)(dmapObject.DerivativeTimeLeft * 1000)));
                    dbcmd1.Parameters.Add(new SqliteParameter("@left_tap_count", dmapObject.ClickOutPutCurrentMount));
                    dbcmd1.Parameters.Add(new SqliteParameter("@tap_max_mount", dmapObject.ClickOutPutMaxMount));
                    dbcmd1.Parameters.Add(new SqliteParameter("@tap_recharge_time", (int)(dmapObject.ClickOutPutCooldownCurrentTime * 1000)));
                    dbcmd1.Parameters.Add(new SqliteParameter("@remain_amount", dmapObject.Remain_amount));
                    dbcmd1.Parameters.Add(new SqliteParameter("@hp", dmapObject.CurrentHP));
                    dbcmd1.ExecuteNonQuery();
                    dbcmd1.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Gives SimpleJson a named field to serialize, so included_objects is stored as
    /// {"allId":[...]} rather than a bare array.
    /// </summary>
    public class CacheIntArry
    {
        public List<int> allId;
    }
    //风车输出数据
    private static void SaveWindOutputData()
    {
        // LeafMgr is asked to save its current timer data first, so the WindOutputDic values read
        // below reflect that step.
        LeafMgr.Instance.SaveCurrentLevelTimerData();
        // Rows are upserted by index and the table is never cleared, so indices that leave the
        // dictionary keep their old rows.
        foreach (int index in LeafMgr.Instance.WindOutputDic.Keys)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `wind_output_data` VALUES (@index, @item_id, @speed, @item_output_interval, @output_count, @wind_interval)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", index));
            dbcmd.Parameters.Add(new SqliteParameter("@item_id", LeafMgr.Instance.WindOutputDic[index].itemID));
            // Speed goes into a TEXT column through ToString, so reading it back needs a parse
            // that matches that string form.
            dbcmd.Parameters.Add(new SqliteParameter("@speed", LeafMgr.Instance.WindOutputDic[index].speed.ToString()));
            dbcmd.Parameters.Add(new SqliteParameter("@item_output_interval", LeafMgr.Instance.WindOutputDic[index].itemOutputInterval));
            dbcmd.Parameters.Add(new SqliteParameter("@output_count", LeafMgr.Instance.WindOutputDic[index].outputCount));
            dbcmd.Parameters.Add(new SqliteParameter("@wind_interval", LeafMgr.Instance.WindOutputDic[index].windInterval));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    /// <summary>
    /// Runs the four shop writers in a fixed order: common, building, limited, then paid.
    /// </summary>
    private static void SaveAllShopData()
    {
        SaveCommonShopData();
        SaveBuildingShopData();
        SaveLimitShop();
        SavePaidShopData();
    }

    private static void SaveCommonShopData()
    {
        // Upserted on (id, user_id) without clearing, so items gone from commonShopDataDic keep
        // their old rows.
        foreach (int index in ShopUIModel.commonShopDataDic.Keys)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `common_shop_data` VALUES(@user_id, @id, @buy_count, @shop_item_state, @shop_type)";
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", LoginUIModel.UserAccount.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@id", index));
            dbcmd.Parameters.Add(new SqliteParameter("@buy_count", ShopUIModel.commonShopDataDic[index].buyCount));
            // The item state and the tag are both stored as their int enum values.
            dbcmd.Parameters.Add(new SqliteParameter("@shop_item_state", (int)ShopUIModel.commonShopDataDic[index].state));
            dbcmd.Parameters.Add(new SqliteParameter("@shop_type", (int)ShopUIModel.commonShopDataDic[index].tag));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    private static void SaveBuildingShopData()
    {
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        // Clears building shop rows for every user, not just the current one, before rewriting the
        // current user's items.
        dbcmd.CommandText = "DELETE FROM `building_shop_data` ";
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
        foreach (int index in ShopUIModel.buildShopDataDic.Keys)
        {
            SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
            dbcmd1.CommandText = "REPLACE INTO `building_shop_data` VALUES (@user_id, @id, @buy_count, @shop_item_state, @shop_type)";
            dbcmd1.Parameters.Add(new SqliteParameter("@user_id", LoginUIModel.UserAccount.userID));
            dbcmd1.Parameters.Add(new SqliteParameter("@id", index));
            dbcmd1.Parameters.Add(new SqliteParameter("@buy_count", ShopUIModel.buildShopDataDic[index].buyCount));
            dbcmd1.Parameters.Add(new SqliteParameter("@shop_item_state", (int)ShopUIModel.buildShopDataDic[index].state));
            // Every building shop row is written with shop type 4, whatever the item.
            dbcmd1.Parameters.Add(new SqliteParameter("@shop_type", 4));
            dbcmd1.ExecuteNonQuery();
            dbcmd1.Dispose();
        }
    }

    public static void SaveLimitShop()
    {
        // Keyed on (index, user_id), where index is the item's pos; the table is not cleared, so
        // only positions present now are refreshed.
        foreach (LimitShopData data in ShopUIModel.limitDataDic.Values)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `limit_shop_data` VALUES (@index, @user_id, @id, @building_id, @count, @datetime, @state, @totalCount)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", data.pos));
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", LoginUIModel.UserAccount.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@id", data.id));
            dbcmd.Parameters.Add(new SqliteParameter("@building_id", data.buildingID));
            dbcmd.Parameters.Add(new SqliteParameter("@count", data.buyCount));
            // datetime goes into a TEXT column as whatever value LimitShopData holds.
            dbcmd.Parameters.Add(new SqliteParameter("@datetime", data.dateTime));
            dbcmd.Parameters.Add(new SqliteParameter("@state", (int)data.state));
            dbcmd.Parameters.Add(new SqliteParameter("@totalCount", data.totalCount));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    private static void SavePlunderCacheData()
    {
        // The plunder cache is always one row with id 1; attack and defense armies are serialized
        // whole from PlunderUIModel.
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        dbcmd.CommandText = "REPLACE INTO `plunder_army_data` VALUES (@id,@attack_army,@defense_army,@plunder_reward,@plunder_abnormal)";
        dbcmd.Parameters.Add(new SqliteParameter("@id", 1));
        dbcmd.Parameters.Add(new SqliteParameter("@attack_army", SimpleJson.SimpleJson.SerializeObject(PlunderUIModel.battleServerData)));
        dbcmd.Parameters.Add(new SqliteParameter("@defense_army", SimpleJson.SimpleJson.SerializeObject(PlunderUIModel.defensiveServerData)));
        // While a plunder is in progress, each collected item id is repeated once per count: {5:
        // 2, 9: 1} is written as [5,5,9], in dictionary order.
        if (PlunderInProgressModel.AllCollectData.Count > 0)
        {
            List<int> allCollect = new List<int>();
            foreach (KeyValuePair<int, int> data in PlunderInProgressModel.AllCollectData)
            {
                for (int i = 0; i < data.Value; i++)
                {
                    allCollect.Add(data.Key);
                }
            }
            dbcmd.Parameters.Add(new SqliteParameter("@plunder_reward", SimpleJson.SimpleJson.SerializeObject(allCollect)));
        }
        else
        {
            // With no in-progress collection, the reward list from PlunderUIModel is used, and
            // "[]" when that list is empty too, so the column always holds a JSON array.
            if (PlunderUIModel.rewardDataList.Count > 0)
            {
                dbcmd.Parameters.Add(new SqliteParameter("@plunder_reward", SimpleJson.SimpleJson.SerializeObject(PlunderUIModel.rewardDataList)));
            }
            else
            {
                dbcmd.Parameters.Add(new SqliteParameter("@plunder_reward", SimpleJson.SimpleJson.SerializeObject(new List<int>())));
            }
        }
        // Abnormal exits are stored as JSON; an empty list serializes a new empty list, giving
        // "[]".
        if (PlunderInProgressModel.abnormalExitList.Count > 0)
        {
            dbcmd.Parameters.Add(new SqliteParameter("@plunder_abnormal", SimpleJson.SimpleJson.SerializeObject(PlunderInProgressModel.abnormalExitList)));
        }
        else
        {
            dbcmd.Parameters.Add(new SqliteParameter("@plunder_abnormal", SimpleJson.SimpleJson.SerializeObject(new List<AbnormalExit>())));
        }
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    static void SavePlunderHistoryArmyData()
    {
        // The history table is cleared first, so it always mirrors both lists at the moment of the
        // save.
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `plunder_history_army_data`";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        for (int i = 0; i < PlunderBattleCombatRecordModel.PlunderHistoryAttackList.Count; i++)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            Plunder_history history = PlunderBattleCombatRecordModel.PlunderHistoryAttackList[i];
            dbcmd.CommandText = "REPLACE INTO `plunder_history_army_data` VALUES (@id,@enemy_id,@trophy,@win_flag,@trophy_change,@start_time,@url_icon,@icon,@name,@vip_level,@alliance_id,@AI_flag,@level,@defense_army)";
            // Normal history rows take their list position as id, from 0 up.
            dbcmd.Parameters.Add(new SqliteParameter("@id", i));
            dbcmd.Parameters.Add(new SqliteParameter("@enemy_id", history.EnemyId));
            dbcmd.Parameters.Add(new SqliteParameter("@trophy", history.Trophy));
            // Booleans are stored as 1 or 0.
            dbcmd.Parameters.Add(new SqliteParameter("@win_flag", history.WinFlag == true ? 1 : 0));
            dbcmd.Parameters.Add(new SqliteParameter("@trophy_change", history.TrophyChange));
            dbcmd.Parameters.Add(new SqliteParameter("@start_time", history.StartTime));
            dbcmd.Parameters.Add(new SqliteParameter("@url_icon", history.PlayerData.UrlIcon));
            dbcmd.Parameters.Add(new SqliteParameter("@icon", history.PlayerData.Icon));
            dbcmd.Parameters.Add(new SqliteParameter("@name", history.PlayerData.Name));
            dbcmd.Parameters.Add(new SqliteParameter("@vip_level", history.PlayerData.VipLevel));
            dbcmd.Parameters.Add(new SqliteParameter("@alliance_id", history.PlayerData.AllianceId));
            dbcmd.Parameters.Add(new SqliteParameter("@AI_flag", history.AIFlag == true ? 1 : 0));
            dbcmd.Parameters.Add(new SqliteParameter("@level", history.Level));
            // Each defender is reduced to name, only id and type id, and only this reduced list is
            // stored.
            List<MonsterData> monsterDatas = new List<MonsterData>();
            for (int j = 0; j < history.ArmyData.DefenseArmy.Count; j++)
            {
                MonsterData monsterData = new MonsterData();
                monsterData.name = history.ArmyData.DefenseArmy[j].Name;
                // OnlyId and MonsterId are cast to int for MonsterData.
                monsterData.onlyId = (int)history.ArmyData.DefenseArmy[j].Identity.OnlyId;
                monsterData.typeId = (int)history.ArmyData.DefenseArmy[j].Identity.MonsterId;
                monsterDatas.Add(monsterData);
            }
            // Bound as @defense_army, but by position it fills the table's last column, army_data.
            dbcmd.Parameters.Add(new SqliteParameter("@defense_army", SimpleJson.SimpleJson.SerializeObject(monsterDatas)));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }

        for (int i = 0; i < PlunderBattleCombatRecordModel.PlunderHistoryAbnormalDataAttackList.Count; i++)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            Plunder_history history = PlunderBattleCombatRecordModel.PlunderHistoryAbnormalDataAttackList[i];
            dbcmd.CommandText = "REPLACE INTO `plunder_history_army_data` VALUES (@id,@enemy_id,@trophy,@win_flag,@trophy_change,@start_time,@url_icon,@icon,@name,@vip_level,@alliance_id,@AI_flag,@level,@defense_army)";
            // Every abnormal history row uses id -1, the primary key, so each REPLACE overwrites
            // the previous one and only the last entry of the abnormal list stays in the table.
            dbcmd.Parameters.Add(new SqliteParameter("@id", -1));
            dbcmd.Parameters.Add(new SqliteParameter("@enemy_id", history.EnemyId));
            dbcmd.Parameters.Add(new SqliteParameter("@trophy", history.Trophy));
            dbcmd.Parameters.Add(new SqliteParameter("@win_flag", history.WinFlag == true ? 1 : 0));
            dbcmd.Parameters.Add(new SqliteParameter("@trophy_change", history.TrophyChange));
            dbcmd.Parameters.Add(new SqliteParameter("@start_time", history.StartTime));
            dbcmd.Parameters.Add(new SqliteParameter("@url_icon", history.PlayerData.UrlIcon));
            dbcmd.Parameters.Add(new SqliteParameter("@icon", history.PlayerData.Icon));
            dbcmd.Parameters.Add(new SqliteParameter("@name", history.PlayerData.Name));
            dbcmd.Parameters.Add(new SqliteParameter("@vip_level", history.PlayerData.VipLevel));
            dbcmd.Parameters.Add(new SqliteParameter("@alliance_id", history.PlayerData.AllianceId));
            dbcmd.Parameters.Add(new SqliteParameter("@AI_flag", history.AIFlag == true ? 1 : 0));
            dbcmd.Parameters.Add(new SqliteParameter("@level", history.Level));
            List<MonsterData> monsterDatas = new List<MonsterData>();
            for (int j = 0; j < history.ArmyData.DefenseArmy.Count; j++)
            {
                MonsterData monsterData = new MonsterData();
                monsterData.name = history.ArmyData.DefenseArmy[j].Name;
                monsterData.onlyId = (int)history.ArmyData.DefenseArmy[j].Identity.OnlyId;
                monsterData.typeId = (int)history.ArmyData.DefenseArmy[j].Identity.MonsterId;
                monsterDatas.Add(monsterData);
            }
            dbcmd.Parameters.Add(new SqliteParameter("@defense_army", SimpleJson.SimpleJson.SerializeObject(monsterDatas)));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    #region MyRegion
    /// <summary>
    /// Clears the table, then writes one row per level, keyed by the BallPos key.
    /// </summary>
    private static void SaveTrophyballPosition()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `trophyball_position` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        foreach (int index in TrophyBallMgr.BallPos.Keys)
        {
            // Each position becomes {"x":..,"y":..,"z":..}, so a level with two balls stores a
            // two-element JSON array.
            JsonArray jsonArray = new JsonArray();
            foreach (var data in TrophyBallMgr.BallPos[index])
            {
                var brg = new JsonObject();
                brg.Add("x", data.x);
                brg.Add("y", data.y);
                brg.Add("z", data.z);
                jsonArray.Add(brg);
            }
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `trophyball_position` VALUES (@level, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@level", index));
            dbcmd.Parameters.Add(new SqliteParameter("@value", jsonArray.ToString()));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    /// <summary>
    /// Clears the table, then writes one row per chapter index in ChapterEmptyBallDic.
    /// </summary>
    private static void SaveChapterTrophyball()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `trophyball_data` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        foreach (int index in TrophyBallMgr.ChapterEmptyBallDic.Keys)
        {
            var jarr = new JsonArray();
            foreach (MapObjectGameData data in TrophyBallMgr.ChapterEmptyBallDic[index])
            {
                var jobj = new JsonObject();
                jobj.Add("id", data.id);
                jobj.Add("x", data.x);
                jobj.Add("y", data.y);
                jobj.Add("status", data.status);
                jobj.Add("hp", data.current_HP);
                jobj.Add("only_id", data.only_id);
                jobj.Add("name", data.name);
                jobj.Add("actionPoints", data.actionPoints);
                jobj.Add("remain_amount", data.remain_amount);
                jobj.Add("left_tap_count", data.left_tap_count);
                jobj.Add("tap_max_mount", data.tap_max_mount);
                jobj.Add("tap_recharge_time", data.tap_recharge_time);
                jobj.Add("left_spawn_count", data.left_spawn_count);
                jobj.Add("spawn_max_mount", data.spawn_max_mount);
                jobj.Add("spawn_recharge_time", data.spawn_recharge_time);
                jobj.Add("dead_time", data.dead_time);
                jobj.Add("delete_time", data.delete_time);
                jobj.Add("left_collect_count", data.left_collect_count);
                jobj.Add("current_max_collect_mount", data.current_max_collect_mount);
                jobj.Add("collect_recharge_time", data.collect_recharge_time);
                jobj.Add("shop_id", data.shop_id);
                jobj.Add("foundation_progress", data.foundation_progress);
                jobj.Add("sleep_TimeStamp", data.sleep_TimeStamp);
                // sleeper_List is serialized to a string first, so it is stored as a JSON string
                // value inside the object, not as a nested array.
                jobj.Add("sleeper_List", SimpleJson.SimpleJson.SerializeObject(data.sleeper_List));
                jobj.Add("level_id", data.level_id);
                var jarrString = new JsonArray();
                foreach (MapObjectGameData data2 in data.object_list)
                {
                    var brg = new JsonObject();
                    brg.Add("id", data2.id);
                    brg.Add("x", data2.x);
                    brg.Add("y", data2.y);
                    brg.Add("status", data2.status);
                    brg.Add("hp", data2.current_HP);
                    brg.Add("only_id", data2.only_id);
                    brg.Add("name", data2.name);
                    brg.Add("actionPoints", data2.actionPoints);
                    brg.Add("remain_amount", data2.remain_amount);
                    brg.Add("left_tap_count", data2.left_tap_count);
                    brg.Add("tap_max_mount", data2.tap_max_mount);
                    brg.Add("tap_recharge_time", data2.tap_recharge_time);
                    brg.Add("left_spawn_count", data2.left_spawn_count);
                    brg.Add("spawn_max_mount", data2.spawn_max_mount);
                    brg.Add("spawn_recharge_time", data2.spawn_recharge_time);
                    brg.Add("dead_time", data2.dead_time);
                    brg.Add("delete_time", data2.delete_time);
                    brg.Add("left_collect_count", data2.left_collect_count);
                    brg.Add("current_max_collect_mount", data2.current_max_collect_mount);
                    brg.Add("collect_recharge_time", data2.collect_recharge_time);
                    brg.Add("shop_id", data2.shop_id);
                    brg.Add("foundation_progress", data2.foundation_progress);
                    brg.Add("sleep_TimeStamp", data2.sleep_TimeStamp);
                    brg.Add("sleeper_List", SimpleJson.SimpleJson.SerializeObject(data2.sleeper_List));
                    brg.Add("level_id", data2.level_id);
                    // Nested objects are added as their JSON text, so they appear as strings
                    // inside the array and need a second parse when read.
                    jarrString.Add(brg.ToString());
                }
                // Each ball adds two elements, its object and then the array of its nested object
                // strings: two balls give [ball1, [..], ball2, [..]]. Readers have to walk the
                // array in pairs.
                jarr.Add(jobj);
                jarr.Add(jarrString);
            }
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            // This insert names its columns; after an upgrade the table has exactly these two
            // columns.
            dbcmd.CommandText = "REPLACE INTO `trophyball_data` (`index`,`value`) VALUES (@index, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", index));
            dbcmd.Parameters.Add(new SqliteParameter("@value", jarr.ToString()));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    /// <summary>
    /// Clears the table, then writes one row per base camp trophy ball, numbered from 0 in list
    /// order.
    /// </summary>
    private static void SaveCampTrophyBall()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `base_camp_trophy` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        int i = 0;
        foreach (MapObjectGameData data in TrophyBallMgr.BaseCampTrophyBallList)
        {
            var jarr = new JsonArray();
            var x = new JsonObject();
            x.Add("id", data.id);
            x.Add("x", data.x);
            x.Add("y", data.y);
            x.Add("status", data.status);
            x.Add("hp", data.current_HP);
            x.Add("only_id", data.only_id);
            x.Add("name", data.name);
            x.Add("actionPoints", data.actionPoints);
            x.Add("remain_amount", data.remain_amount);
            x.Add("left_tap_count", data.left_tap_count);
            x.Add("tap_max_mount", data.tap_max_mount);
            x.Add("tap_recharge_time", data.tap_recharge_time);
            x.Add("left_spawn_count", data.left_spawn_count);
            x.Add("spawn_max_mount", data.spawn_max_mount);
            x.Add("spawn_recharge_time", data.spawn_recharge_time);
            x.Add("dead_time", data.dead_time);
            x.Add("delete_time", data.delete_time);
            x.Add("left_collect_count", data.left_collect_count);
            x.Add("current_max_collect_mount", data.current_max_collect_mount);
            x.Add("collect_recharge_time", data.collect_recharge_time);
            x.Add("shop_id", data.shop_id);
            x.Add("foundation_progress", data.foundation_progress);
            x.Add("sleep_TimeStamp", data.sleep_TimeStamp);
            x.Add("sleeper_List", SimpleJson.SimpleJson.SerializeObject(data.sleeper_List));
            x.Add("level_id", data.level_id);
            foreach (MapObjectGameData data2 in data.object_list)
            {
                var brg = new JsonObject();
                brg.Add("id", data2.id);
                brg.Add("x", data2.x);
                brg.Add("y", data2.y);
                brg.Add("status", data2.status);
                brg.Add("hp", data2.current_HP);
                brg.Add("only_id", data2.only_id);
                brg.Add("name", data2.name);
                brg.Add("actionPoints", data2.actionPoints);
                brg.Add("remain_amount", data2.remain_amount);
                brg.Add("left_tap_count", data2.left_tap_count);
                brg.Add("tap_max_mount", data2.tap_max_mount);
                brg.Add("tap_recharge_time", data2.tap_recharge_time);
                brg.Add("left_spawn_count", data2.left_spawn_count);
                brg.Add("spawn_max_mount", data2.spawn_max_mount);
                brg.Add("spawn_recharge_time", data2.spawn_recharge_time);
                brg.Add("dead_time", data2.dead_time);
                brg.Add("delete_time", data2.delete_time);
                brg.Add("left_collect_count", data2.left_collect_count);
                brg.Add("current_max_collect_mount", data2.current_max_collect_mount);
                brg.Add("collect_recharge_time", data2.collect_recharge_time);
                brg.Add("shop_id", data2.shop_id);
                brg.Add("foundation_progress", data2.foundation_progress);
                brg.Add("sleep_TimeStamp", data2.sleep_TimeStamp);
                brg.Add("sleeper_List", SimpleJson.SimpleJson.SerializeObject(data2.sleeper_List));
                brg.Add("level_id", data2.level_id);
                // The nested objects go into the value column as an array of JSON strings, while
                // the ball's own fields go separately into ball_value.
                jarr.Add(brg.ToString());
            }
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `base_camp_trophy` VALUES (@index, @value, @ball_value)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", i));
            dbcmd.Parameters.Add(new SqliteParameter("@value", jarr.ToString()));
            // ball_value holds the ball's own JSON object text.
            dbcmd.Parameters.Add(new SqliteParameter("@ball_value", x.ToString()));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            i++;
        }
    }
    #endregion

    /// <summary>
    /// Chat settings are a single row with id 1.
    /// </summary>
    private static void SaveChatSet()
    {
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        dbcmd.CommandText = "REPLACE INTO `chat_set` VALUES (@id,@translate,@remind)";
        dbcmd.Parameters.Add(new SqliteParameter("@id",1));
        // Each flag becomes 1 or 0 and is then passed through SerializeObject, so the INTEGER
        // column receives the JSON text of that number.
        dbcmd.Parameters.Add(new SqliteParameter("@translate",SimpleJson.SimpleJson.SerializeObject( ChatUIModel.translateOpen==true?1:0)));
        dbcmd.Parameters.Add(new SqliteParameter("@remind", SimpleJson.SimpleJson.SerializeObject(ChatUIModel.RemindOpen == true ? 1 : 0)));
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    /// <summary>
    /// Upserts chests by pos without clearing the table; the state enum is stored as an int.
    /// </summary>
    private static void SaveChestData()
    {
        foreach (ChestData data in ChestModel.ChapterChestDic.Values)
        {
            SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
            dbcmd1.CommandText = "REPLACE INTO `level_chest_data` VALUES (@pos, @id, @time_stamp, @state)";
            dbcmd1.Parameters.Add(new SqliteParameter("@pos", data.pos));
            dbcmd1.Parameters.Add(new SqliteParameter("@id", data.id));
            dbcmd1.Parameters.Add(new SqliteParameter("@time_stamp", data.timeStamp));
            dbcmd1.Parameters.Add(new SqliteParameter("@state", (int)data.state));
            dbcmd1.ExecuteNonQuery();
            dbcmd1.Dispose();
        }
    }

    //存储VIP商城相关数据
    private static void SaveVIPShopData()
    {
        // Writes the VIP shop as a single row; no member shown here calls this method.
        SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
        dbcmd.CommandText = "REPLACE INTO `vip_data` VALUES (@id, @time, @RandShopList,@refreshMount,@refreshAllMount,@useDiamondCardinalNumber,@lockAnimationStartIndexMount)";
        //虽然只会有一个VIP商城数据，但id不能为0，因为0号索引在预设存储路径中已经被占用了
        dbcmd.Parameters.Add(new SqliteParameter("@id", 1));
        // The stored time is VIPModel.CurrentTime plus the value returned by
        // TimerMgr.GetSeconds().
        dbcmd.Parameters.Add(new SqliteParameter("@time", VIPModel.CurrentTime+ TimerMgr.GetSeconds()));
        // The list and the counts are stored as JSON text produced by SimpleJson.
        dbcmd.Parameters.Add(new SqliteParameter("@RandShopList", SimpleJson.SimpleJson.SerializeObject(VIPModel.refreshList)));
        dbcmd.Parameters.Add(new SqliteParameter("@refreshMount", SimpleJson.SimpleJson.SerializeObject(VIPModel.RefreshMount)));
        dbcmd.Parameters.Add(new SqliteParameter("@refreshAllMount", SimpleJson.SimpleJson.SerializeObject(VIPModel.RefreshAllMount)));
        dbcmd.Parameters.Add(new SqliteParameter("@UseDiamondCardinalNumber", SimpleJson.SimpleJson.SerializeObject(VIPModel.UseDiamondCardinalNumber)));
        dbcmd.Parameters.Add(new SqliteParameter("@lockAnimationStartIndexMount", SimpleJson.SimpleJson.SerializeObject(VIPModel.lockAnimationStartIndexMount)));
        dbcmd.ExecuteNonQuery();
        dbcmd.Dispose();
    }

    /// <summary>
    /// task_data has no key, so it is cleared and refilled. This runs from SaveAllData and also
    /// from the standalone SaveCapterData.
    /// </summary>
    private static void SaveTaskData()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `task_data` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        foreach (TaskGameData data in TaskModel.AllTaskDic.Values)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `task_data` VALUES (@taskID, @currentCount,@recordCount,@isCompleted,@rewardID)";
            dbcmd.Parameters.Add(new SqliteParameter("@taskID", data.TableData.id));
            dbcmd.Parameters.Add(new SqliteParameter("@currentCount", data.CurrentCount));
            dbcmd.Parameters.Add(new SqliteParameter("@recordCount", data.RecordCount));
            // Completion is stored as 1 or 0.
            dbcmd.Parameters.Add(new SqliteParameter("@isCompleted", data.IsCompleted == true ? 1 : 0));
            dbcmd.Parameters.Add(new SqliteParameter("@rewardID", data.RewardID));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();

        }
    }

    /// <summary>
    /// Clears the table, then considers every map object from the table data, writing only those
    /// the handbook model knows about.
    /// </summary>
    private static void SaveHandbookData()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `hand_book_data` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        foreach (MapObjectData data in TableDataMgr.GetAllMapObjectDatas(false))
        {
            // All three dictionary levels (illustration, then object type, then id) are checked
            // before indexing, so an object missing at any level is skipped rather than throwing.
            if(HandbookModel.GroupDataDic.ContainsKey(data.illustration)&& HandbookModel.GroupDataDic[data.illustration].ObjectTypeDataDic.ContainsKey(data.objectType)&& HandbookModel.GroupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].GoodsDataDic.ContainsKey(data.id))
            {
                // The goods status enum is stored as its int value.
                int statusId = (int)HandbookModel.GroupDataDic[data.illustration].ObjectTypeDataDic[data.objectType].GoodsDataDic[data.id].Status;
                SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
                dbcmd.CommandText = "REPLACE INTO `hand_book_data` VALUES (@id, @illustration, @objectType, @status)";
                dbcmd.Parameters.Add(new SqliteParameter("@id", data.id));
                dbcmd.Parameters.Add(new SqliteParameter("@illustration", data.illustration));
                dbcmd.Parameters.Add(new SqliteParameter("@objectType", data.objectType));
                dbcmd.Parameters.Add(new SqliteParameter("@status", statusId));
                dbcmd.ExecuteNonQuery();
                dbcmd.Dispose();
            }
           
        }
    }

    /// <summary>
    /// Clears and refills paid purchase counts keyed by table id, so the table matches PaidGoodsDic
    /// exactly.
    /// </summary>
    private static void SavePaidShopData()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `paid_shop_data` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        foreach (PaidGoodsItemData data in ShopUIModel.PaidGoodsDic.Values)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `paid_shop_data` VALUES (@id, @buy_count)";
            dbcmd.Parameters.Add(new SqliteParameter("@id", data.TableData.id));
            dbcmd.Parameters.Add(new SqliteParameter("@buy_count", data.CurrentPurchases));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();

        }
    }

    /// <summary>
    /// avatar_data has no key, so clearing first is what keeps one row per avatar in headList.
    /// </summary>
    private static void SaveAvatarData()
    {
        //1删除所有之前的数据
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `avatar_data` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        //2.插入所有最新缓存的数据
        foreach (AvatarData data in UserInforModel.headList)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `avatar_data` VALUES (@avatarID, @currentCount, @isUnlocked)";
            // The unlock flag is stored as 1 or 0.
            int isUnlocked = data.IsUnlocked == true ? 1 : 0;
            dbcmd.Parameters.Add(new SqliteParameter("@avatarID", data.ID));
            dbcmd.Parameters.Add(new SqliteParameter("@currentCount", data.CurrentCount));
            dbcmd.Parameters.Add(new SqliteParameter("@isUnlocked", isUnlocked));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();//释放资源
        }
    }

    /// <summary>
    /// Same approach as the avatar writer, but it reads frameList into avatarFrame_data.
    /// </summary>
    private static void SaveAvatarFrameData()
    {
        //1删除所有之前的数据
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `avatarFrame_data` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        //2.插入所有最新缓存的数据
        foreach (AvatarData data in UserInforModel.frameList)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `avatarFrame_data` VALUES (@avatarID, @currentCount, @isUnlocked)";
            int isUnlocked = data.IsUnlocked == true ? 1 : 0;
            dbcmd.Parameters.Add(new SqliteParameter("@avatarID", data.ID));
            dbcmd.Parameters.Add(new SqliteParameter("@currentCount", data.CurrentCount));
            dbcmd.Parameters.Add(new SqliteParameter("@isUnlocked", isUnlocked));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();//释放资源
        }
    }

    /// <summary>
    /// Upserts one row per settings entry without clearing the table.
    /// </summary>
    private static void SaveSettingData()
    {
        foreach (KeyValuePair<SettingLeftItemType,SettingLeftItemData> pair in SettingModel.settingItemDict)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `notification_setting` VALUES (@index, @title_context_id, @on_context_id, @off_context_id, @help_context_id, @isNo, @isHelp)";
            // The SettingLeftItemType key is bound directly as the index parameter.
            dbcmd.Parameters.Add(new SqliteParameter("@index", pair.Key));
            dbcmd.Parameters.Add(new SqliteParameter("@title_context_id", pair.Value.titleContext));
            dbcmd.Parameters.Add(new SqliteParameter("@on_context_id", pair.Value.onNameContex));
            dbcmd.Parameters.Add(new SqliteParameter("@off_context_id", pair.Value.offNameContex));
            dbcmd.Parameters.Add(new SqliteParameter("@help_context_id", pair.Value.helpContext));
            // The isNo column receives the item's isOn value.
            dbcmd.Parameters.Add(new SqliteParameter("@isNo", pair.Value.isOn));
            dbcmd.Parameters.Add(new SqliteParameter("@isHelp", pair.Value.isHelp));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }

    //保存关卡数据
    public static void SaveCapterData(bool isAllSave = false)
    {
        // With isAllSave true it writes inside the caller's transaction, which is how SaveAllData
        // calls it. With false it opens and commits its own transaction and also saves task data,
        // so it must not be called while another transaction is open on the connection.
        Stopwatch sw = null;
        SqliteTransaction transaction = null;
        if (ChapterModel.CurrentChapterIndex > 0 && GlobalVariable.GameState == GameState.LevelModel)
        {
            //如果当前登录游戏时处于关卡内部时，最后一次保存数据时重置本地存储的mapdatadic，entitydatadic和地图状态，确保最近一次在关卡内筛选的地图和实体数据可以保存下来
            ChapterModel.SetLevelInfoForDB();
        }
        // The standalone path starts its own transaction.
        if (!isAllSave)
        {
            sw = Stopwatch.StartNew();
            transaction = Instance.dbConnection.BeginTransaction();
        }
        else
        {
            // Only on a full save while inside a level is has_cache moved from 1 to 2 for the
            // current chapter, before the rows below are written.
            if (GlobalVariable.GameState == GameState.LevelModel && ChapterModel.CurrentChapterInfo.has_cache == 1)
            {
                ChapterModel.CurrentChapterInfo.has_cache = 2;
            }
        }
        // Upserts one row per chapter keyed by index; the table is not cleared.
        foreach (LocalChapterInfo info in ChapterModel.ChapterDBDataDict.Values)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `chapter_info` VALUES (@index, @pass_count, @str_count, @fastest_pass_time, @maximum_pass_count, @chest_stage, @chest_stage_count,@is_ancient_god, @has_cache, @map_data, @cache_time, @cache_score, @cache_add_time, @entity_data, @continuous_cache_count, @get_diamond_count, @purification_data, @add_time_count)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", info.index));
            dbcmd.Parameters.Add(new SqliteParameter("@pass_count", info.pass_count));
            dbcmd.Parameters.Add(new SqliteParameter("@str_count", info.str_count));
            dbcmd.Parameters.Add(new SqliteParameter("@fastest_pass_time", info.fastest_pass_time));
            dbcmd.Parameters.Add(new SqliteParameter("@maximum_pass_count", info.maximum_pass_count));
            dbcmd.Parameters.Add(new SqliteParameter("@chest_stage", info.chest_stage));
            dbcmd.Parameters.Add(new SqliteParameter("@chest_stage_count", info.chest_stage_count));
            dbcmd.Parameters.Add(new SqliteParameter("@is_ancient_god", info.is_ancient_god));
            dbcmd.Parameters.Add(new SqliteParameter("@has_cache", info.has_cache));
            // Map, entity and purification data are each serialized to JSON text.
            dbcmd.Parameters.Add(new SqliteParameter("@map_data", SimpleJson.SimpleJson.SerializeObject(info.map_data)));
            dbcmd.Parameters.Add(new SqliteParameter("@cache_time", info.cache_time));
            dbcmd.Parameters.Add(new SqliteParameter("@cache_score", info.cache_score));
            dbcmd.Parameters.Add(new SqliteParameter("@cache_add_time", info.cache_add_time));
            dbcmd.Parameters.Add(new SqliteParameter("@continuous_cache_count", info.continuous_cache_count));
            dbcmd.Parameters.Add(new SqliteParameter("@get_diamond_count", info.get_diamond_count));
            dbcmd.Parameters.Add(new SqliteParameter("@entity_data", SimpleJson.SimpleJson.SerializeObject(info.entity_data)));
            dbcmd.Parameters.Add(new SqliteParameter("@purification_data", SimpleJson.SimpleJson.SerializeObject(info.purification_data)));
            dbcmd.Parameters.Add(new SqliteParameter("@add_time_count", info.add_time_count));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();

        }
        // The standalone path also rewrites task data before committing, so chapters and tasks are
        // committed together.
        if (!isAllSave)
        {
            SaveTaskData();
            transaction.Commit();
            sw.Stop();
        }
    }

    /// <summary>
    /// Writes leaderboard snapshots. The dictionary is indexed by Level, Monster, Plunder, Sign and
    /// Task without checks, so all five keys must be present.
    /// </summary>
    private static void SaveRankData()
    {
        // plunder_rank_data has no key, so it is cleared. This happens only when a new plunder
        // list exists; with an empty list the old rows are kept.
        if (LeaderboardModel.LastRankValueDic[RANK_TYPE.Plunder].Count > 0)
        {

            SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
            dbcmd1.CommandText = "DELETE FROM `plunder_rank_data` ";
            dbcmd1.ExecuteNonQuery();
            dbcmd1.Dispose();
        }
        // Level, monster, handbook and task ranks are upserted by user_id without clearing, so
        // users who have left a list keep their old rows.
        foreach (LastRankData data in LeaderboardModel.LastRankValueDic[RANK_TYPE.Level])
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `level_rank_data` VALUES (@user_id, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", data.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@value", data.rankIndex));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
        foreach (LastRankData data in LeaderboardModel.LastRankValueDic[RANK_TYPE.Monster])
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `monster_rank_data` VALUES (@user_id, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", data.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@value", data.rankIndex));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
        foreach (LastRankData data in LeaderboardModel.LastRankValueDic[RANK_TYPE.Plunder])
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `plunder_rank_data` VALUES (@user_id, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", data.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@value", data.rankIndex));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
        // The Sign rank type is written to handbook_rank_data.
        foreach (LastRankData data in LeaderboardModel.LastRankValueDic[RANK_TYPE.Sign])
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `handbook_rank_data` VALUES (@user_id, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", data.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@value", data.rankIndex));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }

        foreach (LastRankData data in LeaderboardModel.LastRankValueDic[RANK_TYPE.Task])
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `task_rank_data` VALUES (@user_id, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@user_id", data.userID));
            dbcmd.Parameters.Add(new SqliteParameter("@value", data.rankIndex));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }

        // Runs only if any own-rank data exists, and then indexes all five rank types, so a
        // partial dictionary throws here.
        if(LeaderboardModel.LastMyRankValueDic.Count>0)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `player_rank` VALUES (@index, @monster_rank,@task_rank, @handbook_rank, @level_rank, @plunder_rank)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", 1));
            dbcmd.Parameters.Add(new SqliteParameter("@monster_rank", LeaderboardModel.LastMyRankValueDic[RANK_TYPE.Monster].rankIndex));
            dbcmd.Parameters.Add(new SqliteParameter("@task_rank", LeaderboardModel.LastMyRankValueDic[RANK_TYPE.Task].rankIndex));
            dbcmd.Parameters.Add(new SqliteParameter("@handbook_rank", LeaderboardModel.LastMyRankValueDic[RANK_TYPE.Sign].rankIndex));
            dbcmd.Parameters.Add(new SqliteParameter("@level_rank", LeaderboardModel.LastMyRankValueDic[RANK_TYPE.Level].rankIndex));
            dbcmd.Parameters.Add(new SqliteParameter("@plunder_rank", LeaderboardModel.LastMyRankValueDic[RANK_TYPE.Plunder].rankIndex));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }
    /// <summary>
    /// Clears the table and writes one row per batter ball key.
    /// </summary>
    static void SaveBatterballData()
    {
        SqliteCommand dbcmd1 = Instance.dbConnection.CreateCommand();
        dbcmd1.CommandText = "DELETE FROM `batter_ball` ";
        dbcmd1.ExecuteNonQuery();
        dbcmd1.Dispose();
        foreach (int index in BatterballMgr.BatterballDic.Keys)
        {
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `batter_ball` VALUES (@index, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", index));
            JsonArray jsonArray = new JsonArray();
            foreach (MapObjectGameData data in BatterballMgr.BatterballDic[index])
            {
                var brg = new JsonObject();
                brg.Add("id", data.id);
                brg.Add("x", data.x);
                brg.Add("y", data.y);
                brg.Add("status", data.status);
                brg.Add("hp", data.current_HP);
                brg.Add("only_id", data.only_id);
                brg.Add("name", data.name);
                brg.Add("actionPoints", data.actionPoints);
                brg.Add("remain_amount", data.remain_amount);
                brg.Add("left_tap_count", data.left_tap_count);
                brg.Add("tap_max_mount", data.tap_max_mount);
                brg.Add("tap_recharge_time", data.tap_recharge_time);
                brg.Add("left_spawn_count", data.left_spawn_count);
                brg.Add("spawn_max_mount", data.spawn_max_mount);
                brg.Add("spawn_recharge_time", data.spawn_recharge_time);
                brg.Add("dead_time", data.dead_time);
                brg.Add("delete_time", data.delete_time);
                brg.Add("left_collect_count", data.left_collect_count);
                brg.Add("current_max_collect_mount", data.current_max_collect_mount);
                brg.Add("collect_recharge_time", data.collect_recharge_time);
                brg.Add("shop_id", data.shop_id);
                brg.Add("foundation_progress", data.foundation_progress);
                brg.Add("sleep_TimeStamp", data.sleep_TimeStamp);
                brg.Add("sleeper_List", SimpleJson.SimpleJson.SerializeObject(data.sleeper_List));
                brg.Add("level_id", data.level_id);
                // Each object is added as its JSON text, so the stored array contains strings that
                // need a second parse.
                jsonArray.Add(brg.ToString());
            }
            dbcmd.Parameters.Add(new SqliteParameter("@value", jsonArray.ToString()));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }

    }

    /// <summary>
    /// Writes the tutorial progress as one row keyed "DATA", and only when the progress dictionary
    /// is non-null and non-empty; otherwise the earlier row is left unchanged.
    /// </summary>
    private static void SaveTutorialData()
    {
        Universal.Tutorial.TutorialGameData tutorialGameData = new Universal.Tutorial.TutorialGameData();
        if (Universal.Tutorial.TutorialModel.TutorialCurrentIndexDict != null && Universal.Tutorial.TutorialModel.TutorialCurrentIndexDict.Count > 0)
        {
            tutorialGameData.gameDataDic = Universal.Tutorial.TutorialModel.TutorialCurrentIndexDict;
            tutorialGameData.versionNumber = Universal.Tutorial.TutorialModel.VersionNumber;

            JsonObject jarr = new JsonObject();
            // The object's first key, "VERSION", holds the version number as a string, followed by
            // one key per section.
            jarr.Add("VERSION", tutorialGameData.versionNumber.ToString());
            foreach (TutorialSection section in tutorialGameData.gameDataDic.Keys)
            {
                // Each section key is the section's ToString text and its value is the current
                // tutorial index for that section.
                jarr.Add(section.ToString(), tutorialGameData.gameDataDic[section]);
            }
            SqliteCommand dbcmd = Instance.dbConnection.CreateCommand();
            dbcmd.CommandText = "REPLACE INTO `tutorial_data` VALUES (@index, @value)";
            dbcmd.Parameters.Add(new SqliteParameter("@index", "DATA"));
            dbcmd.Parameters.Add(new SqliteParameter("@value", jarr.ToString()));
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
        }
    }
    #endregion
}
