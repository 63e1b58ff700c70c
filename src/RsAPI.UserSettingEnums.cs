#region

using Newtonsoft.Json.Linq;

#endregion

namespace Server
{
    public partial class RsAPI : RobotAPI
    {
        /// <summary>
        /// Every member carries an explicit number, so the values are fixed ids rather than
        /// positions. Members can be reordered or inserted anywhere without changing an existing
        /// id. The numbering has gaps. An int that falls in a gap can still be cast to this type,
        /// but Enum.IsDefined returns false for it and ToString yields the bare number. Two members
        /// given the same number would become aliases of each other.
        /// </summary>
        public enum UserSettingEepromNames : int
        {
            API_EEPROM_PARAM_ID_FIRST_OPERATION_DATE = 2,                                   /*  2 - Дата первого запуска */
            API_EEPROM_PARAM_ID_ROBOT_TOTAL_WORK_TIME = 3,                                  /*  3 - Общее время работы робота */
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_MAIN = 5,                          /*  5 - Дистанция от край до кромки (метры) промки зона основная */
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_A = 6,                             /*  6 - Дистанция от край до кромки (метры) промки зона A */
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_METER_ZONE_B = 7,                             /*  7 - Дистанция от край до кромки (метры) промки зона B */
            API_EEPROM_PARAM_ID_SUBZONE_PASSAGE_LENGTH_MAX = 10,                            /* 10 - Robot 7.0 - Длина проезда за подзона, чтобы считать успешным переход в главную зону */
            /// <summary>
            /// Feet ids are not at one fixed offset from their meter counterparts. Edge distance
            /// goes from 5 to 11 (offset 6), while subzone entry distance goes from 14 to 18
            /// (offset 4).
            /// </summary>
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_MAIN = 11,                          /* 11 - Дистанция от край до кромки (футы) промки зона основная */
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_A = 12,                             /* 12 - Дистанция от край до кромки (футы) промки зона A */
            API_EEPROM_PARAM_ID_EDGE_DISTANCE_FEET_ZONE_B = 13,                             /* 13 - Дистанция от край до кромки (футы) промки зона B */
            /// <summary>
            /// Entry-point distances exist only for the four subzones of the main zone, not for
            /// zones A and B, unlike edge distances, which cover main, A and B.
            /// </summary>
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_1 = 14,        /* 14 - Robot 7.0 - Дистанция вхождения в cоставе зоны подзона 1 (метры) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_2 = 15,        /* 15 - Robot 7.0 - Дистанция вхождения в cоставе зоны подзона 2 (метры) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_3 = 16,        /* 16 - Robot 7.0 - Дистанция вхождения в cоставе зоны подзона 3 (метры) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_METER_ZONE_MAIN_SUBZONE_4 = 17,        /* 17 - Robot 7.0 - Дистанция вхождения в cоставе зоны подзона 4 (метры) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_1 = 18,         /* 18 - Robot 7.0 - - Дистанция вхождения в cоставе зоны подзона 1 (футы) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_2 = 19,         /* 19 - Robot 7.0 - - Дистанция вхождения в cоставе зоны подзона 2 (футы) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_3 = 20,         /* 20 - Robot 7.0 - - Дистанция вхождения в cоставе зоны подзона 3 (футы) */
            API_EEPROM_PARAM_ID_ENTRY_POINT_DISTANCE_FEET_ZONE_MAIN_SUBZONE_4 = 21,         /* 21 - Robot 7.0 - - Дистанция вхождения в cоставе зоны подзона 4 (футы) */
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_OFFSET = 49,                               /* 49 - Отступ от провода при Edge follow */
            /// <summary>
            /// The two windows are interleaved rather than paired. Both "from" ids come first (59,
            /// 60) and both "to" ids follow (61, 62). So window 1 uses 59 and 61, and window 2 uses
            /// 60 and 62. Their on/off flags are separate, at 299 and 300.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_FROM = 59,                          /* 59 - Время неактивности 1 - с */
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_FROM = 60,                          /* 60 - Время неактивности 2 - с */
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_1_TO = 61,                            /* 61 - Время неактивности 1 - до */
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_HOUR_2_TO = 62,                            /* 62 - Время неактивности 2 - до */
            API_EEPROM_PARAM_ID_ANTI_THEFT_PASSWORD = 63,                                   /* 63 - Пароль робота */
            /// <summary>
            /// Within each per-zone group the ids run consecutively as main, A, B, then subzones 1
            /// to 4. Here that is 64, 65, 66 and 67–70, so zone B is the main id plus 2 and subzone
            /// n is the main id plus 2 + n. The same order holds for areas (185–191), intensities
            /// (213–219), perimeter flags (283–289) and zone flags (474–480). Shorter groups keep
            /// the order too, such as cycle times at 71–73.
            /// </summary>
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN = 64,                            /* 64 - Время работы зона основная */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_A = 65,                               /* 65 - Время работы зона A */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_B = 66,                               /* 66 - Время работы зона B */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_1 = 67,                  /* 67 - Время работы подзона 1 */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_2 = 68,                  /* 68 - Время работы подзона 2 */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_3 = 69,                  /* 69 - Время работы подзона 3 */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_TIME_ZONE_MAIN_SUBZONE_4 = 70,                  /* 70 - Время работы подзона 4 */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_MAIN = 71,                      /* 71 - Время цикла зона основная */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_A = 72,                         /* 72 - Время цикла зона A */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_ZONE_B = 73,                         /* 73 - Время цикла зона B */
            API_EEPROM_PARAM_ID_LCD_CONTRAST_CALIBRATION_TEMPERATURE = 127,                 /* 127 - Калиброванная температура для контраста LCD */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_MAIN = 128,            /* 128 - Интервал начала циклов кошения зона основная */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_A = 129,               /* 129 - Интервал начала циклов кошения зона A */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_TIME_INTERVAL_ZONE_B = 130,               /* 130 - Интервал начала циклов кошения зона B */
            API_EEPROM_PARAM_ID_LANGUAGE = 145,                                             /* 145 - Язык*/
            API_EEPROM_PARAM_ID_HUMIDITY_SENSOR_SENSITIVITY = 175,                          /* 175 - Чувствительность влагометра */
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN = 185,                                       /* 185 - Площадь зоны основная */
            API_EEPROM_PARAM_ID_AREA_ZONE_A = 186,                                          /* 186 - Площадь зоны A */
            API_EEPROM_PARAM_ID_AREA_ZONE_B = 187,                                          /* 187 - Площадь зоны B */
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_1 = 188,                             /* 188 - Площадь подзоны 1 */
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_2 = 189,                             /* 189 - Площадь подзоны 2 */
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_3 = 190,                             /* 190 - Площадь подзоны 3 */
            API_EEPROM_PARAM_ID_AREA_ZONE_MAIN_SUBZONE_4 = 191,                             /* 191 - Площадь подзоны 4 */
            API_EEPROM_PARAM_ID_DATE_FORMAT = 201,                                          /* 201 - Формат даты */
            API_EEPROM_PARAM_ID_TIME_FORMAT = 202,                                          /* 202 - Формат времени */
            API_EEPROM_PARAM_ID_TEMPERATURE_FORMAT = 209,                                   /* 209 - Формат температуры */
            API_EEPROM_PARAM_ID_DISTANCE_FORMAT = 210,                                      /* 210 - Формат измерения дистанции */
            API_EEPROM_PARAM_ID_AREA_FORMAT = 211,                                          /* 211 - Формат измерения площади */
            API_EEPROM_PARAM_ID_ENGLISH_LANGUAGE_TYPE = 212,                                /* 212 - Thank you конфигурация для работы на английском языке */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN = 213,                          /* 213 - Интенсивность зона основная */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_A = 214,                             /* 214 - Интенсивность зона A */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_B = 215,                             /* 215 - Интенсивность зона B */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_1 = 216,                /* 216 - Интенсивность подзона 1 */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_2 = 217,                /* 217 - Интенсивность подзона 2 */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_3 = 218,                /* 218 - Интенсивность подзона 3 */
            API_EEPROM_PARAM_ID_PROGRAM_INTENSITY_ZONE_MAIN_SUBZONE_4 = 219,                /* 219 - Интенсивность подзона 4 */
            API_EEPROM_PARAM_ID_PROGRAM_INACTIVE_DAY = 220,                                 /* 220 - Неактивные дни */
            API_EEPROM_PARAM_ID_GSM_MSG_ROBOT_OPERATION_DATA_MODE = 260,                    /* 260 - Состав данных робота */
            API_EEPROM_PARAM_ID_EDGE_FOLLOW_WIRE_NEAR_WIRE_TRACK_NUMBER_MAX = 261,          /* 261 - Число обработки конечного алгоритма Edge follow */
            API_EEPROM_PARAM_ID_ENABLE_ANTI_THEFT = 267,                                    /* 267 - Анти-Угон ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_HUMIDITY_SENSOR = 268,                               /* 268 - Влагометр ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_GSM = 275,                                           /* 275 - GSM ВКЛ/ВЫКЛ */
            /// <summary>
            /// This single flag at 278 is separate from the per-zone on/off flags at 474–480.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM = 278,                                       /* 278 - Зоны ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_MAIN = 279,                                  /* 279 - ДС основная ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_A = 280,                                     /* 280 - ДС A ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_DS_ZONE_B = 281,                                     /* 281 - ДС B ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN = 283,                    /* 283 - Периметр ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_A = 284,                       /* 284 - Островки A ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_B = 285,                       /* 285 - Островки B ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_1 = 286,          /* 286 - Периметр Подзона 1 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_2 = 287,          /* 287 - Периметр Подзона 2 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_3 = 288,          /* 288 - Периметр Подзона 3 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PERIMETER_ISLAND_ZONE_MAIN_SUBZONE_4 = 289,          /* 289 - Периметр Подзона 4 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_DEMO = 296,                                          /* 296 - Режим выставки ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_AUDIO = 297,                                         /* 297 - Звуки ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_1 = 299,                       /* 299 - Время НЕактивности 1 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_INACTIVE_HOUR_2 = 300,                       /* 300 - Время НЕактивности 2 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_CHILD_LOCK = 301,                                    /* 301 - Блокировка от детей ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_MAIN = 303,                        /* 303 - Промка зона основная ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_A = 304,                           /* 304 - Промка зона A ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_EDGE_ZONE_B = 305,                           /* 305 - Промка зона B ВКЛ/ВЫКЛ */
            /// <summary>
            /// This is one flag of its own, apart from the per-zone edge flags at 303–305 just
            /// above it.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_EDGE = 306,                                          /* 306 - Промка ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_SCAN_IN_MOTION_TURN = 307,                           /* 307 - Сканирование в развороте ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_GSM_ANTI_THEFT_MESSAGE = 308,                        /* 308 - Включить сообщения угона */
            API_EEPROM_PARAM_ID_PROGRAM_FIRST_MOW_CYCLE_ENABLE = 447,                       /* 447 - Запретить первый цикл в следующей зоне (если границы соприкасаются) ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_BATTERY_CYCLE_NUMBER = 448,                                 /* 448 - Количество циклов аккумулятора */
            /// <summary>
            /// Like the edge flags at 303–305, this group covers only main, A and B, with no
            /// subzone entries.
            /// </summary>
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_MAIN = 458,   /* 458 - Промка вблизи провода захват захват зоны основная ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_A = 459,      /* 459 - Промка вблизи провода захват захват зоны A ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_EDGE_FOLLOW_NEAR_WIRE_ACQUISITION_ZONE_B = 460,      /* 460 - Промка вблизи провода захват захват зоны B ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_MOBILE_DEVICE_APP_IN_USE = 470,                             /* 470 - Мобильные данные включены  */
            API_EEPROM_PARAM_ID_ROBOT_OPERATION_CYCLE_ID = 471,                             /* 471 - ID рабочих циклов робота */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN = 474,                             /* 474 - Зона основная ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_A = 475,                                /* 475 - Зона A ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_B = 476,                                /* 476 - Зона B ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_1 = 477,                   /* 477 - Подзона 1 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_2 = 478,                   /* 478 - Подзона 2 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_3 = 479,                   /* 479 - Подзона 3 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_PROGRAM_ZONE_MAIN_SUBZONE_4 = 480,                   /* 480 - Подзона 4 ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_MAIN = 481,                    /* 481 - Кол-во циклов кошения зона основная */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_A = 482,                       /* 482 - Кол-во циклов кошения зона A */
            API_EEPROM_PARAM_ID_PROGRAM_MOW_CYCLE_COUNT_ZONE_B = 483,                       /* 483 - Кол-во циклов кошения зона B */
            API_EEPROM_PARAM_ID_ENABLE_SHELTER = 487,                                       /* 487 - Занавес не реагирует режим ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_MAX_CAPACITY_SETTINGS_ZONE_MAIN = 527,               /* 527 - Режим увеличенной емкости зона основная ВКЛ/ВЫКЛ */
            API_EEPROM_PARAM_ID_ENABLE_GSM_POWER_SUPPLY_CHARGE_MODE = 528,                  /* 528 - Охранные сообщения SMS : Зарядка ВКЛ/ВЫКЛ*/
            API_EEPROM_PARAM_ID_ENABLE_GSM_ROBOT_OPERATION_START_MESSAGE = 532,             /* 532 - СМС робота при запуске рабочего цикла ВКЛ/ВЫКЛ */
        };

        /// <summary>
        /// Only none is given a number. Every later member takes the previous value plus one, so
        /// its value depends on its position. Inserting a member above humidity would move humidity
        /// from 12 to 13 and shift every member after it, and the numbers in the trailing comments
        /// would then be wrong. Append new members at the end, or give them explicit values.
        /// Because none is 0, it is also the default value of a field of this type.
        /// </summary>
        public enum UserSpecialDisplayType
        {
            none = 0,              /* 0 */
            debug,                 /* 1 */
            battery,               /* 2 */
            temperature,           /* 3 */
            mow,                   /* 4 */
            drive,                 /* 5 */
            behavior,              /* 6 */
            charge,                /* 7 */
            wire,                  /* 8 */
            bumper,                /* 9 */
            front_wheel,           /* 10 */
            tilt,                  /* 11 */
            humidity,				/* 12 - Отображение кода датчика влаги */
            bluetooth,				/* 13 - 09.20.2019 неизвестный режим */
            robot_state,			/* 14 - Код состояния робота*/
            marker,				 /* 15 - Счетчик зон */
            floater,				/* 16 - Полноразмерный датчик подъема */

        };
    }
}
