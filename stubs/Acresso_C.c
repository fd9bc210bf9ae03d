/* Stand-in for the native Acresso_C licensing library, which can't be had here.
   It stands in for a licence service, so it always refuses: no licence, trial,
   checkout or activation is ever granted. Each answer names its inputs in the
   order they were passed. It opens no network connection. */
#include <stdio.h>

static char answer[1024];

const char *Initialize1(void)
{
    snprintf(answer, sizeof answer, "Initialized");
    return answer;
}

const char *CancelPendingShortCode1(const char *shortCode)
{
    snprintf(answer, sizeof answer, "No pending short code %s", shortCode);
    return answer;
}

const char *CheckOutFeatureLicense1(const char *feature, const char *version)
{
    snprintf(answer, sizeof answer, "Checkout refused for feature %s version %s", feature, version);
    return answer;
}

const char *HaveAFeatureFullLicense1(const char *feature, const char *version)
{
    snprintf(answer, sizeof answer, "No full license for feature %s version %s", feature, version);
    return answer;
}

const char *HaveAFeatureTrialLicense1(const char *feature, const char *version)
{
    snprintf(answer, sizeof answer, "No trial license for feature %s version %s", feature, version);
    return answer;
}

const char *InternetActivation1(const char *key, const char *server)
{
    snprintf(answer, sizeof answer, "Activation of key %s refused by server %s", key, server);
    return answer;
}

/* Answers "Cannot open" when the file can't be opened, else the refusal. */
static const char *loadASR(const char *kind, const char *fileName)
{
    FILE *file = fopen(fileName, "r");
    if (file == NULL)
    {
        snprintf(answer, sizeof answer, "Cannot open %s", fileName);
        return answer;
    }
    fclose(file);
    snprintf(answer, sizeof answer, "%s ASR %s refused", kind, fileName);
    return answer;
}

const char *LoadShortCodeASR1(const char *fileName)
{
    return loadASR("Short code", fileName);
}

const char *LoadTrialASR1(const char *fileName)
{
    return loadASR("Trial", fileName);
}

const char *ShortCodeActivation1(const char *shortCode)
{
    snprintf(answer, sizeof answer, "Activation of short code %s refused", shortCode);
    return answer;
}
