/*
 * Stand-in for PerformanceMonitor.dll (the UPS's self-test and power event history), computed
 * from the simulated UPS's events.log beside its state file (upsfiles.h), one event a line:
 *     yyyy-MM-dd HH:mm:ss SelfTest Passed|Failed
 *     yyyy-MM-dd HH:mm:ss Transfer Blackout|HighVoltage|LowVoltage|Sensitivity <seconds on battery>
 *     yyyy-MM-dd HH:mm:ss Shutdown
 * Lines starting with '#', blank lines and lines that do not read so are passed over.
 * Whether the UPS has a self-test at all is the state file's feature_self_test.
 * Exports are cdecl, as PowerChuteCS declares them; the structs are PowerChuteCS's, all ints laid out
 * sequentially in exactly this field order.
 */
#include <time.h>
#include "upsfiles.h"

/* CurrentStatusPanel.cs SelfTestData; m_result 1 passed, 0 failed, 2 not recorded, 3 not supported. */
typedef struct
{
    int m_selftest_year;
    int m_selfTest_month;
    int m_selfTest_Day;
    int m_result;
} SelfTestData;

/* CurrentStatusPanel.cs Protect_Date; m_cause 1 Blackout, 2 HighVoltage, 3 LowVoltage,
   4 Sensitivity, 0 none. */
typedef struct
{
    int m_protect_Year;
    int m_protect_month;
    int m_protect_day;
    int m_protect_hour;
    int m_protect_min;
    int m_protect_sec;
    int m_cause;
} Protect_Date;

/* PerformancePanel.cs Event_Count: transfers per cause and managed shutdowns in the period. */
typedef struct
{
    int m_blackout;
    int m_highVolt;
    int m_lowVolt;
    int m_sensitivity;
    int m_total_managed_shutdown;
} Event_Count;

/* PerformancePanel.cs Event_Time: time on battery per cause as days, hours, minutes, seconds,
   in the causes' order blackout, high voltage, low voltage, sensitivity. */
typedef struct
{
    int m_blackout_days;
    int m_blackout_hours;
    int m_blackout_mins;
    int m_blackout_sec;
    int m_highvolt_days;
    int m_highvolt_hours;
    int m_highvolt_mins;
    int m_highvolt_sec;
    int m_lowvolt_days;
    int m_lowvolt_hours;
    int m_lowvolt_mins;
    int m_lowvolt_sec;
    int m_sensitivity_days;
    int m_sensitivity_hours;
    int m_sensitivity_mins;
    int m_sensitivity_sec;
} Event_Time;

enum { SELFTEST, TRANSFER, SHUTDOWN };

typedef struct
{
    int date[6];    /* year, month, day, hour, minute, second */
    time_t when;
    int kind;
    int code;       /* self-test result or transfer cause, as in the structs above */
    long seconds;   /* time on battery of a transfer */
} Event;

static const char *causes[] = { "Blackout", "HighVoltage", "LowVoltage", "Sensitivity" };

/* Reads the next well-formed event of the history; 0 at its end. */
static int next_event(FILE *f, Event *e)
{
    char line[256];
    char kind[32];
    char what[32];
    struct tm tm;
    int i;
    int n;

    while (fgets(line, sizeof(line), f) != NULL)
    {
        if (line[0] == '#')
        {
            continue;
        }
        e->seconds = 0;
        n = sscanf(line, "%d-%d-%d %d:%d:%d %31s %31s %ld", &e->date[0], &e->date[1], &e->date[2],
                   &e->date[3], &e->date[4], &e->date[5], kind, what, &e->seconds);
        e->code = -1;
        if (n == 7 && strcmp(kind, "Shutdown") == 0)
        {
            e->kind = SHUTDOWN;
            e->code = 0;
        }
        else if (n == 8 && strcmp(kind, "SelfTest") == 0)
        {
            e->kind = SELFTEST;
            e->code = strcmp(what, "Passed") == 0 ? 1 : strcmp(what, "Failed") == 0 ? 0 : -1;
        }
        else if (n == 9 && strcmp(kind, "Transfer") == 0 && e->seconds >= 0)
        {
            e->kind = TRANSFER;
            for (i = 0; i < 4; i++)
            {
                if (strcmp(what, causes[i]) == 0)
                {
                    e->code = i + 1;
                }
            }
        }
        if (e->code < 0)
        {
            continue;
        }
        memset(&tm, 0, sizeof(tm));
        tm.tm_year = e->date[0] - 1900;
        tm.tm_mon = e->date[1] - 1;
        tm.tm_mday = e->date[2];
        tm.tm_hour = e->date[3];
        tm.tm_min = e->date[4];
        tm.tm_sec = e->date[5];
        tm.tm_isdst = -1;
        e->when = mktime(&tm);
        return 1;
    }
    return 0;
}

static FILE *open_history(void)
{
    char path[4096];

    ups_file(path, sizeof(path), "events.log");
    return fopen(path, "r");
}

/* Fills pPDate from the latest transfer of the whole history (all 0 when there is none); with
   pECount, also counts the transfers per cause and the shutdowns at or after `from` and adds up
   `seconds` per cause. */
static void last_transfer(Protect_Date *pPDate, time_t from, Event_Count *pECount, long *seconds)
{
    FILE *f = open_history();
    Event e;
    time_t latest = 0;

    memset(pPDate, 0, sizeof(*pPDate));
    if (f == NULL)
    {
        return;
    }
    while (next_event(f, &e))
    {
        if (pECount != NULL && e.when >= from)
        {
            if (e.kind == SHUTDOWN)
            {
                pECount->m_total_managed_shutdown++;
            }
            else if (e.kind == TRANSFER)
            {
                (&pECount->m_blackout)[e.code - 1]++;
                seconds[e.code - 1] += e.seconds;
            }
        }
        if (e.kind == TRANSFER && e.when >= latest)
        {
            latest = e.when;
            /* Protect_Date starts with the same six date fields. */
            memcpy(pPDate, e.date, sizeof(e.date));
            pPDate->m_cause = e.code;
        }
    }
    fclose(f);
}

/* The latest self-test's date and result; result 2 and year 0 when none is recorded, result 3 and
   year 0 when the UPS has no self-test. */
void GetSelfTestData(SelfTestData *pSTData)
{
    FILE *f;
    Event e;
    time_t latest = 0;

    memset(pSTData, 0, sizeof(*pSTData));
    pSTData->m_result = 2;
    if (!ups_state_flag("feature_self_test", 1))
    {
        pSTData->m_result = 3;
        return;
    }
    f = open_history();
    if (f == NULL)
    {
        return;
    }
    while (next_event(f, &e))
    {
        if (e.kind == SELFTEST && e.when >= latest)
        {
            latest = e.when;
            pSTData->m_selftest_year = e.date[0];
            pSTData->m_selfTest_month = e.date[1];
            pSTData->m_selfTest_Day = e.date[2];
            pSTData->m_result = e.code;
        }
    }
    fclose(f);
}

/* The latest transfer to battery: its date, time and cause. */
void GetLastProtectData(Protect_Date *pPDate)
{
    last_transfer(pPDate, 0, NULL, NULL);
}

/* The number of transfers to battery in the whole history. */
int GetEventCount(void)
{
    FILE *f = open_history();
    Event e;
    int count = 0;

    if (f == NULL)
    {
        return 0;
    }
    while (next_event(f, &e))
    {
        if (e.kind == TRANSFER)
        {
            count++;
        }
    }
    fclose(f);
    return count;
}

/* For the period sel (0..3: the last 1, 4, 12 or 24 weeks): transfers and time on battery per
   cause and managed shutdowns; pPDate is the latest transfer of the whole history, as the
   screen's summary, chosen by GetEventCount, tells it. Other sel values give an empty period. */
void GetEventDetails(int sel, Event_Count *pECount, Event_Time *pETime, Protect_Date *pPDate)
{
    static const int weeks[] = { 1, 4, 12, 24 };
    long seconds[4] = { 0, 0, 0, 0 };
    int *split = &pETime->m_blackout_days;
    int i;

    memset(pECount, 0, sizeof(*pECount));
    memset(pETime, 0, sizeof(*pETime));
    memset(pPDate, 0, sizeof(*pPDate));
    if (sel < 0 || sel > 3)
    {
        return;
    }
    last_transfer(pPDate, time(NULL) - (time_t)weeks[sel] * 7 * 24 * 3600, pECount, seconds);
    for (i = 0; i < 4; i++)
    {
        split[i * 4] = (int)(seconds[i] / 86400);
        split[i * 4 + 1] = (int)(seconds[i] % 86400 / 3600);
        split[i * 4 + 2] = (int)(seconds[i] % 3600 / 60);
        split[i * 4 + 3] = (int)(seconds[i] % 60);
    }
}
